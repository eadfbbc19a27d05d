/*
 * Reads climate.tmp from the _<projectName> subfolder of Common.projectFolderName into a table of
 * 25 lines per day. It then finds the span of whole years within the record that begins at a
 * construction-month start, and caps a run length by the design period. The first line tags the
 * record's start and end as yyyyMMdd-yyyyMMdd. Day counts are differences of OLE Automation dates
 * taken at midnight, so each one is a whole number. Months from Common are zero-based, as the +1
 * before each DateTime shows.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace JALRAZO
{
    public class ICMinputGenerate
    {
        public ICMinputGenerate()
        { }

        public static void tempDataReadandWrite()
        {
            string climateFileName = Common.projectFolderName + "\\_" + Common.projectName + "\\climate.tmp";
            FileStream f_stream;
            try
            {
                // Any failure to open the file is reported as missing, and the method returns with
                // nothing read.
                f_stream = new FileStream(climateFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Missing File: " + climateFileName);
                return;
            }
            StreamReader file = new StreamReader(f_stream);

            string temp_str = "";
            temp_str = file.ReadLine().ToString();   //read in the date tag
            // Splitting at the first '-' only yields the start and end stamps. Each stamp is cut
            // into year, month and day at fixed offsets 0, 4 and 6.
            string dateString1 = temp_str.Split("-".ToCharArray(), 2)[0].ToString();
            int year1 = Convert.ToInt32(dateString1.Substring(0, 4));
            int month1 = Convert.ToInt32(dateString1.Substring(4, 2));
            int day1 = Convert.ToInt32(dateString1.Substring(6, 2));

            DateTime tempDateTime1 = new DateTime(year1, month1, day1);

            string dateString2 = temp_str.Split("-".ToCharArray(), 2)[1].ToString();
            int year2 = Convert.ToInt32(dateString2.Substring(0, 4));
            int month2 = Convert.ToInt32(dateString2.Substring(4, 2));
            int day2 = Convert.ToInt32(dateString2.Substring(6, 2));

            DateTime tempDateTime2 = new DateTime(year2, month2, day2);

            file.ReadLine();    //read in Hour 0

            // The day count is inclusive: a start and end three days apart give 4 days, so 100
            // lines follow the Hour 0 line. The file must hold them all, since ReadLine returns
            // null past the end.
            long climateRecordDays1 = Convert.ToInt64(tempDateTime2.ToOADate() - tempDateTime1.ToOADate() + 1);
            
            string[,] climateData1 = new string[climateRecordDays1,25];

            long i1 = 0;
            int j1;
            for (; i1 < climateRecordDays1; i1++)
            {
                for (j1 = 0; j1 <= 24; j1++)
                    climateData1[i1, j1] = file.ReadLine().ToString();
            }

            //find out the range of mean annual temperature include the corresponding year.
            DateTime tempDateTimeConstructionFinish = new DateTime(year1, Common.layerConstructionMonth+1, 1);            

            int calculateMATyear1;
            // The window starts at the first construction-month start on or after the record
            // start. That is the one in year1 if the record begins no later, otherwise the one in
            // year1+1.
            if ((tempDateTime1.ToOADate() - tempDateTimeConstructionFinish.ToOADate()) <= 0)
                calculateMATyear1 = year1;
            else
                calculateMATyear1 = year1 + 1;

            int calculateMATyear2;
           
            DateTime tempDateTime3 = new DateTime(calculateMATyear1, Common.layerConstructionMonth + 1, 1);

            tempDateTimeConstructionFinish = new DateTime(year2, Common.layerConstructionMonth + 1, 1);
            tempDateTimeConstructionFinish = tempDateTimeConstructionFinish.AddDays(-1);

            // The window ends on the day before the year2 construction-month start if the record
            // reaches that day, otherwise one year earlier, so the window holds whole years.
            if ((tempDateTime2.ToOADate() - tempDateTimeConstructionFinish.ToOADate()) >= 0)
                calculateMATyear2 = year2;
            else
                calculateMATyear2 = year2 - 1;

            DateTime tempDateTime4 = new DateTime(calculateMATyear2, Common.layerConstructionMonth + 1, 1);
            DateTime tempDateTime5 = tempDateTime4.AddDays(-1);
            long MAThourRecordDays1 = Convert.ToInt64(tempDateTime5.ToOADate() - tempDateTime3.ToOADate() + 1);

            // Twice the window length less one day: a 365-day window allows 729.
            long maxMAThourRecordDays = MAThourRecordDays1 * 2 - 1;
            // Window start and end as day offsets from the record start, which are also row
            // indexes into climateData1.
            long MAThourStart1 = Convert.ToInt64(tempDateTime3.ToOADate() - tempDateTime1.ToOADate());
            long MAThourEnd1 = Convert.ToInt64(tempDateTime5.ToOADate() - tempDateTime1.ToOADate());

            long overloadDays;

            DateTime tempDateTime6 = new DateTime(Common.trafficOpenYear, Common.trafficOpenMonth + 1, 1);
            DateTime tempDateTime7 = new DateTime(Common.layerConstructionYear, Common.layerConstructionMonth + 1, 1);

            overloadDays = 0;
            // Adds the days in designYear years from the traffic-opening month start to the
            // inclusive days from the construction month start to ten days past the month after
            // traffic opening.
            overloadDays += Convert.ToInt64(tempDateTime6.AddYears(Common.designYear).ToOADate() - tempDateTime6.ToOADate());
            overloadDays += Convert.ToInt64(tempDateTime6.AddMonths(1).AddDays(10).ToOADate() - tempDateTime7.ToOADate() + 1);

            MessageBox.Show(tempDateTime3.ToString() + " " + tempDateTime5.ToString());

            // The run length becomes the smaller of the two counts.
            if (overloadDays < maxMAThourRecordDays)
                maxMAThourRecordDays = overloadDays;

            long tempCalculate1 = 0;
            long i2 = 1;
            for (; i2 <= maxMAThourRecordDays; i2++)
            {
                // The day index wraps inside the window: with a 365-day window starting at offset
                // 10, i2 = 1 and i2 = 366 both give 10.
                tempCalculate1 = (i2 - 1) % MAThourRecordDays1 + MAThourStart1;
            }
            file.Close(); f_stream.Close();
        }
    }
}
