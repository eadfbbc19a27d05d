/*
 * Builds inputs for overlay fatigue and shearing calculations from layer moduli, thicknesses and
 * Poisson ratios. deltaDef_Str_Newest and deltaDef_Mulep_New each write a layered input file into
 * the project folder, copy it to Common.executivePath, run an external program there, parse one
 * deflection per evaluation depth from its output, and turn each adjacent pair of depths into a
 * floored difference. Both change the process-wide current directory and block until the child
 * exits. interpolate does piecewise-linear lookup, and the five shearing methods evaluate one
 * shared cubic in c/H1 that differs only in its fitted constants.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace JALRAZO
{
	public partial class SIFCalc 
	{
		#region SIF region
		
		// AC/AC
		// AC/PCC

		// AC/AC
		private static double[] deltaDef_Str_Newest(int totalLayerNumber, double[] modulusOfLayer_ksi, double[] thickOfLayer_inch, double[] poissonRatioOfLayer, int totalOverlayers,
			double[] seperatedOverlayZCoordinate, int[] realoverlayNoOfEachSeperatedlayer)
		{
			// Has one slot per evaluation depth. Slot 0 is never written, so it stays 0. Every
			// early return hands back this array while it is still all zeros.
			double[] deltaDefInFatigue = new double[seperatedOverlayZCoordinate.Length - 1];				

			#region Write out str.dat file
          
			FileStream fileStream;
  
			try 
			{
				// FileMode.Create truncates any existing str.dat, so a failed run never leaves
				// stale layer lines behind.
				fileStream = new FileStream(Common.projectFolderName + "\\_" + Common.projectName+"\\" + "str.dat", FileMode.Create, FileAccess.Write); 
			} 
			catch (Exception e)
			{
				MessageBox.Show("Failed in opening or creating file: str.dat");
				return deltaDefInFatigue;
			}

			StreamWriter writer = new StreamWriter(fileStream); 

			writer.WriteLine("1");

			// for all layers
			for(int i = 1; i <= totalLayerNumber; i ++)
			{
				// The layer arrays are read at indexes 1..totalLayerNumber, so index 0 is ignored
				// and each array needs at least totalLayerNumber+1 entries. deltaDef_Mulep_New
				// reads the same arrays from index 0.
				string si1 = modulusOfLayer_ksi[i].ToString("0.0");
				si1 = padLeft(9, si1);
				string si2 = thickOfLayer_inch[i].ToString("0.000");
				si2 = padLeft(7, si2);
				// The bottom layer gets seven blanks in place of a thickness, which keeps the
				// Poisson column at the same offset as on the other lines.
				if(i == totalLayerNumber)
				{
					si2 = "       ";
				}
				string si3 = poissonRatioOfLayer[i].ToString("0.00");
				si3 = padLeft(6, si3);

				string si6 = "";
				// Pay attention here
				if(i <= totalLayerNumber - 2)
					si6 = "    1";				


				// The layer index is written unpadded, so with 10 or more layers every following
				// column shifts right by one character.
				writer.WriteLine(i
					+ si1 + si2 + si3 + si6);
			}

			writer.WriteLine("2");
			// The two load lines differ only in the sign of the fourth field, ±6.75. The
			// evaluation points written below reuse 6.75 in that column.
			writer.WriteLine("1  4500.0   3.78  -6.75   0.0");
			writer.WriteLine("2  4500.0   3.78   6.75   0.0");

			// The count is Length-1 because index 0 of seperatedOverlayZCoordinate is skipped and
			// points 1..Length-1 are written.
			writer.WriteLine(seperatedOverlayZCoordinate.Length-1);
			// Pay attention as below
			for(int i = 1; i <= seperatedOverlayZCoordinate.Length-1; i ++)
			{
				string si1 = i.ToString();
				si1 = padLeft(2, si1); 
				string si2 = "";
				// realoverlayNoOfEachSeperatedlayer is read at 1..Length-2 only. The last point
				// has no entry of its own and takes the previous entry plus one: with Length 4 and
				// entry [2] = 3, point 3 gets 4.
				if(i < seperatedOverlayZCoordinate.Length-1)
				{
					si2 = realoverlayNoOfEachSeperatedlayer[i].ToString();  
					si2 = padLeft(6, si2); 
				}
				else
				{  
					si2 = (realoverlayNoOfEachSeperatedlayer[i - 1] + 1).ToString(); 
					si2 = padLeft(6, si2); 
				}
				string si3 = "6.75";
				si3 = padLeft(7, si3); 
				string si4 = seperatedOverlayZCoordinate[i].ToString("0.000");
				si4 = padLeft(8, si4); 
				string si5 = "  0.0";

				// si5 is written before si4, so the fixed "  0.0" comes ahead of the depth column.
				writer.WriteLine(si1 + si2 + si3 + si5 + si4);
			}

			// Closing the writer flushes its buffer into str.dat. This has to happen before the
			// CopyTo below, or the copy could be incomplete.
			writer.Close(); 
			fileStream.Close(); 
			#endregion 

			// copy str.dat to Execute directory
			FileInfo copyOfstrDat = new FileInfo(Common.projectFolderName + "\\_" + Common.projectName+"\\" + "str.dat");
			// Passing true overwrites an str.dat already in the executable folder. Exceptions
			// thrown from here through Start are not caught in this method.
			copyOfstrDat.CopyTo(Common.executivePath.ToString() + "\\str.dat", true);
			// No WorkingDirectory is set, so the child starts in this process's current directory.
			// The change stays in effect for the rest of the application.
			Directory.SetCurrentDirectory(Common.executivePath.ToString());
			// Invokes strDos program
			Process processCompute = new Process();
			processCompute.StartInfo.FileName = Common.executivePath.ToString() + "\\strDos.exe";
			// Invokes compute program and pass some parameters
			processCompute.StartInfo.Arguments = " LWTtestSTR48762";
			processCompute.StartInfo.UseShellExecute = false;
			processCompute.StartInfo.RedirectStandardInput = true;
			processCompute.StartInfo.RedirectStandardOutput = true;
			processCompute.StartInfo.CreateNoWindow = true;
			processCompute.EnableRaisingEvents = false;
			processCompute.Start();
			// The redirected output is read to its end and discarded. Draining it keeps the child
			// from blocking on a full pipe, and this call returns only when the stream closes.
			processCompute.StandardOutput.ReadToEnd();
			// Keeps waiting until exited
			while(true)
			{
				// This spins without sleeping until the child exits. If strDos.exe never exits,
				// the method never returns.
				if(processCompute.HasExited == true)
				{
					break;
				}
			}
			
			#region Read out str.out file			

			// Output is read from the executable folder, not the project folder, so a leftover
			// str.out from an earlier run is parsed if strDos.exe does not replace it.
			string filePath_str_out = Common.executivePath.ToString() + "\\str.out";
			double[] deltaDef = new double[seperatedOverlayZCoordinate.Length - 1];

			// Open str.out file 
			FileStream f_str_out;
			try 
			{
				f_str_out = new FileStream(filePath_str_out, FileMode.Open, FileAccess.Read); 
			} 
			catch (Exception e)
			{
				MessageBox.Show("Missing File: " + filePath_str_out);
				return deltaDefInFatigue;
			}
			StreamReader r_str_out = new StreamReader(f_str_out); 

			// Extract displacement info in str.out file
			string readLine_str_out = ""; 
			
			// Each evaluation point takes three lines: two are skipped and the third holds the
			// data.
			for(int i = 0; i <= seperatedOverlayZCoordinate.Length - 2 ; i ++)
			{ 
				r_str_out.ReadLine();      // emptyline
				r_str_out.ReadLine();      // Comment line

				// Here, we take the vertical deflection below the load as dDR
				readLine_str_out = r_str_out.ReadLine().ToString();
				string comb_str_out_dDR = readLine_str_out.Substring(64, 11);
				deltaDef[i] = Convert.ToDouble(comb_str_out_dDR);   

			}
			r_str_out.Close();    //close stream r and w file
			f_str_out.Close();
			
			#endregion

			// Writes slots 1..Length-2 from adjacent depth pairs. Example: deflections 12.0, 10.5
			// and 9.8 give slot 1 = 1.5/1000 = 0.0015 and slot 2 = 0.7/1000 = 0.0007.
			for(int i = 0; i <= seperatedOverlayZCoordinate.Length - 3; i ++)
			{
				deltaDefInFatigue[i + 1] = (deltaDef[i] - deltaDef[i + 1]) / 1000.0;
				// Differences that are negative or below 0.00001 are raised to 0.00001. For
				// example, 10.0 - 10.005 gives -0.000005, which becomes 0.00001.
				if( deltaDefInFatigue[i + 1] < 0.00001)
					deltaDefInFatigue[i + 1] = 0.00001;
			}	

			return deltaDefInFatigue;
		}

		// AC/PCC
		private static double[] deltaDef_Mulep_New(int totalLayerNumber, double[] modulusOfLayer_ksi, double[] thickOfLayer_inch, double[] poissonRatioOfLayer, int totalOverlayers,
			double[] seperatedOverlayZCoordinate)
		{
			// Follows the same write, run, parse and difference sequence as deltaDef_Str_Newest,
			// but uses mulep.exe with metric input. The result array has the same length, and slot
			// 0 again stays 0.
			double[] deltaDefInFatigue = new double[seperatedOverlayZCoordinate.Length - 1];				

			// Calling mulep.exe for results:
			#region Write out mulepin.dat file

			FileStream fileStream;
  
			try 
			{ 

				fileStream = new FileStream(Common.projectFolderName + "\\_" + Common.projectName+"\\" + "mulepin.dat", FileMode.Create, FileAccess.Write); 
			} 
			catch (Exception e)
			{
				MessageBox.Show("Failed in opening or creating file: mulepin.dat");
				return deltaDefInFatigue;
			}

			StreamWriter writer = new StreamWriter(fileStream); 

			// The two pressure lines differ only in the sign of the third field, ±17.145. That
			// value is 6.75 × 2.54, the same factor this method uses to convert inches.
			writer.WriteLine("2");    // pressure
			writer.WriteLine("0.689476 9.613000 17.145000 0.000000");
			writer.WriteLine("0.689476 9.613000 -17.145000 0.000000");

			// The count is one more than the loop below writes, because the fixed line written
			// after the loop is also counted.
			writer.WriteLine(totalLayerNumber + 1);   

			// Layers are read at indexes 0..totalLayerNumber-1 here. deltaDef_Str_Newest reads
			// 1..totalLayerNumber from the same kind of arrays.
			for(int i = 0; i < totalLayerNumber; i ++)
			{
				// convert modulusOfLayer_ksi to modulusOfLayer_MPa 
				string si1 = (modulusOfLayer_ksi[i]*6.89476).ToString("0.000000"); 
				// convert from inch to cm
				string si2 = (thickOfLayer_inch[i]*2.54).ToString("0.000000"); 
				string si3 = poissonRatioOfLayer[i].ToString("0.000000"); 
				string si4 = "";
				si4 = "0";

				// The field order is thickness, modulus, Poisson ratio, then a constant 0, which
				// differs from the order in which the strings are built.
				writer.WriteLine(si2 + " " + si1 + " " + si3 + " " + si4);
			}

			// This extra last layer has a fixed modulus and Poisson ratio and no thickness field.
			writer.WriteLine("10000.000000 " + "0.150000");
			writer.WriteLine((seperatedOverlayZCoordinate.Length-1));

			for(int i = 1; i <= seperatedOverlayZCoordinate.Length-1; i ++)
			{
				string si1 = i.ToString();  
				string si2 = "17.145000";
				string si4 = "0.000000";
				// convert depth to cm
				string si5 = (seperatedOverlayZCoordinate[i]*2.54).ToString("0.000000"); 

				// Each point is placed at the same 17.145 offset as the first pressure line, with
				// its depth converted to cm and the point index as the last field.
				writer.WriteLine(si2 + " " + si4 + " " + si5 + " " + si1);
			}

			writer.Close(); 
			fileStream.Close(); 

			#endregion

			// copy mulepin.dat to Execute directory
			FileInfo copyOfmulepinDat = new FileInfo(Common.projectFolderName + "\\_" + Common.projectName+"\\" + "mulepin.dat");
			copyOfmulepinDat.CopyTo(Common.executivePath.ToString() + "\\mulepin.dat", true);
			// The child inherits this current directory because no WorkingDirectory is set. The
			// change persists after the method returns.
			Directory.SetCurrentDirectory(Common.executivePath.ToString());
			// Invokes mulep.exe program
			Process processCompute = new Process();
			processCompute.StartInfo.FileName = Common.executivePath.ToString() + "\\mulep.exe";
			processCompute.StartInfo.UseShellExecute = false;
			processCompute.StartInfo.RedirectStandardInput = true;
			processCompute.StartInfo.RedirectStandardOutput = true;
			processCompute.StartInfo.CreateNoWindow = true;
			processCompute.EnableRaisingEvents = false;
			processCompute.Start();
			// The output is drained so the child cannot block on the pipe. The busy loop after it
			// spins until mulep.exe exits.
			processCompute.StandardOutput.ReadToEnd();
			// Keeps waiting until exited
			while(true)
			{
				if(processCompute.HasExited == true )
				{
					break;
				}
			}
			
			#region Read out mulepout.dat file

			string filePath_mulepout = Common.executivePath.ToString() + "\\mulepout.dat";

			double[] deflections = new double[seperatedOverlayZCoordinate.Length - 1];

			// Open mulepout.dat file 
			FileStream f_mulepout;
  
			try 
			{

				f_mulepout = new FileStream(filePath_mulepout, FileMode.Open, FileAccess.Read); 
			} 
			catch (Exception e)
			{
				MessageBox.Show("Missing File: " + filePath_mulepout);
				return deltaDefInFatigue;
			}

			StreamReader r_mulepout = new StreamReader(f_mulepout); 

			// Extract info from mulepout.dat:
			string readLine_mulepout = ""; 
			// The first line of the output is a header and is skipped before the per-point lines.
			r_mulepout.ReadLine();			// read the first line

			for(int i = 0; i <= seperatedOverlayZCoordinate.Length-2; i ++)
			{
				readLine_mulepout = r_mulepout.ReadLine().ToString();    // for deflection
				string comb_mulepout_deflections;
				// The line is split on commas into at most 25 pieces and field 8 is taken. A line
				// with fewer than 9 fields throws IndexOutOfRangeException.
				comb_mulepout_deflections = readLine_mulepout.Split(",".ToCharArray(), 25)[8].ToString();
				deflections[i] = Convert.ToDouble(comb_mulepout_deflections);
				// Dividing by 25.4 and multiplying by 1000 scales the value so that the /1000.0 in
				// the difference loop leaves deflection/25.4.
				deflections[i] = deflections[i] / 25.4 * 1000;
			}

			r_mulepout.Close(); //close stream r and w file
			f_mulepout.Close();
			
			#endregion

			for(int i = 0; i <= seperatedOverlayZCoordinate.Length - 3; i ++)
			{
				// Uses the same adjacent-pair difference and 0.00001 floor as deltaDef_Str_Newest,
				// so the two methods return values on the same scale.
				deltaDefInFatigue[i + 1] = (deflections[i] - deflections[i + 1]) / 1000.0;
				if( deltaDefInFatigue[i + 1] < 0.00001)
					deltaDefInFatigue[i + 1] = 0.00001;
			}	

			return deltaDefInFatigue;
		}
		
		
		/// <summary>
		/// Linearly interpolates y at x, with y given before x in the arguments. xArray must be
		/// ascending with at least two entries. Values outside the table are extrapolated along the
		/// first or last segment.
		/// </summary>
		private static double interpolate(double x, double[] yArray, double[] xArray)
		{
			double reValue = 0;

			int flag = 0;
			// flag is the index of the upper end of the segment used. x at or below xArray[0] uses
			// segment 0-1, x at or above the last entry uses the last segment, and otherwise the
			// first xArray[i] greater than x is taken.
			if(x <= xArray[0])
				flag = 1;
			else if(x >= xArray[xArray.Length - 1])
				flag = xArray.Length - 1;
			else
			{
				for(int i = 1; i <= xArray.Length - 1; i ++)
				{
					if(x < xArray[i])
					{
						flag = i;
						break;
					}
				}
			}

			// Example: with xArray {0,10,20}, yArray {5,7,11} and x = 15, flag is 2, the slope is
			// 0.4 and the intercept is (140-110)/10 = 3, giving 9. Two equal x values at the
			// chosen segment divide by zero.
			double slope = (yArray[flag] - yArray[flag - 1]) / (xArray[flag] - xArray[flag - 1]);
			double intercept = (xArray[flag] * yArray[flag - 1] - xArray[flag - 1] * yArray[flag]) / (xArray[flag] - xArray[flag - 1]); 

			reValue = slope * x + intercept;
			
			return reValue;
		}

		/// <summary>
		/// Evaluates u4 × (u3·r³ + u2·r² + u1·r + u0), where r = c/H1. Each coefficient is a
		/// regression in log10 of the moduli and thicknesses and in the beam terms k3 and k4. The
		/// other shearing methods repeat this structure with different constants.
		/// </summary>
		private static double oneACoverAC_GBshearingLTE0_5(double H1, double E1, double H2, double E2, 
			double H3, double E3, double c)
		{	
			// k1 is the modulus-weighted centroid depth of the top two layers, with layer
			// centroids at H1/2 and H1+H2/2.
			double k1 = (
				0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2)
				) /	(E1 * H1 + E2 * H2);

			// k2 sums each layer's own bending term, E·H³/12, and its parallel-axis offset from
			// k1, giving the composite flexural stiffness.
			double k2 = E1 * (
				Math.Pow(H1, 3) / 12 + H1 * Math.Pow(k1 - H1 / 2, 2)
				) +	E2 * (
				Math.Pow(H2, 3) / 12 + H2 * Math.Pow(k1 - H1 - H2 / 2, 2)
				);

			double k3 = k1 * E1 * Math.Pow(H1 + H2, 2) / k2;

			// Algebraically this equals (H1-c)²·k1·E1/(6·k2), so k4 is 0 when c equals H1. Then
			// k4·c is 0 and every Math.Pow of it with a negative exponent becomes +Infinity.
			double k4 = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) *
				(k1 * E1 / (6 * k2));

			// Math.Log10 needs positive inputs, and the fractional powers of logs become NaN once
			// a modulus is below 1. In practice, E values must exceed 1.
			double u4 = (
				-0.18631 * Math.Log10(H3) + 0.85681 * Math.Pow(Math.Log10(E3), 1.10762) + 0.48539 * Math.Pow(Math.Log10(H2), 2) -
				3.62966 * Math.Log10(H2) + 0.033326 * Math.Pow(Math.Log10(E2), 2) - 1.25158 * Math.Log10(E2) + 10.35994
				) * (
				-2.43336 * Math.Log10(H1) + 1.18275 * Math.Pow(Math.Log10(E1), 2) - 10.9183 * Math.Log10(E1) + 31.91503
				);

			// u3 through u1 are each scaled by ((c+H2)/(H1+H2)) raised to the power of their term,
			// 3, 2 and 1 in that order.
			double u3 = (2.65837 * Math.Pow(Math.Log10(E1), 2) - 13.0332 * Math.Log10(E1) + 0.02001*Math.Pow(k3, 2) + 
				0.25369*k3 + 17.052) * (Math.Pow(Math.Log10(E3), 0.01405)*
				Math.Pow(Math.Log10(E2), 1.19047)*Math.Pow(Math.Log10(E1), 0.51763) - 1.73589) * 
				(0.41883*Math.Pow(k4*c, 0.00097)*Math.Pow(k4*(c+H2), 0.00326) + 0.05745)*
				0.10386*Math.Pow((c+H2)/(H1+H2), 3);

			double u2 = (3.74801*Math.Pow(Math.Log10(E1), 2) - 3.04553*Math.Log10(E1) + 0.07789*Math.Pow(k3, 2)
				+ 2.99654*k3 - 13.9105)*(Math.Pow(Math.Log10(E3), 0.31352)*Math.Pow(Math.Log10(E2), 1.69972)
				*Math.Pow(Math.Log10(E1), 1.49793) - 0.06519)*(2.0285*Math.Pow(10, -5)*Math.Pow(k4*c, -1.12992)
				*Math.Pow(k4*(c+H2), 2.7703) + 0.09945)*(-0.00571)*Math.Pow((c+H2)/(H1+H2), 2);

			double u1 = (0.31731*Math.Pow(Math.Log10(E1), 2) - 1.37609*Math.Log10(E1) - 0.0095*Math.Pow(k3, 2) + 
				0.22229*k3 + 2.69433)*(Math.Pow(Math.Log10(E3), -0.1682)*Math.Pow(Math.Log10(E2), 0.34134)*
				Math.Pow(Math.Log10(E1), 2.77596) - 6.85732)*(0.46136*Math.Pow(k4*c, -0.01379)*Math.Pow(k4*(c+H2), 0.03466) - 0.43048)*
				0.1479*((c+H2)/(H1+H2));

			double u0 = (2.41672*Math.Pow(Math.Log10(E1), 2) - 14.9069*Math.Log10(E1) + 23.09458)*
				(Math.Pow(Math.Log10(E3), -1.65598)*Math.Pow(Math.Log10(E2), 4.0829)*
				Math.Pow(Math.Log10(E1), -4.36847) - 0.0541) - 0.00549;

			// With c = 0, r is 0 and the result reduces to u4·u0. Even so, k4·c is 0, so any term
			// raising it to a negative power, as u2 does here, still becomes infinite.
			double reValue = u4 * (u3*Math.Pow(c/H1, 3) + u2*Math.Pow(c/H1, 2) + u1*(c/H1)+u0);
					
			return reValue;
		}

		/// <summary>
		/// Has the same k1..k4 and cubic form as oneACoverAC_GBshearingLTE0_5. Only the fitted
		/// constants inside u0..u4 differ.
		/// </summary>
		private static double oneACoverAC_GBshearingLTE0_9(double H1, double E1, double H2, double E2, 
			double H3, double E3, double c)
		{
			double k1 = (
				0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2)
				) /	(E1 * H1 + E2 * H2);

			double k2 = E1 * (
				Math.Pow(H1, 3) / 12 + H1 * Math.Pow(k1 - H1 / 2, 2)
				) +	E2 * (
				Math.Pow(H2, 3) / 12 + H2 * Math.Pow(k1 - H1 - H2 / 2, 2)
				);

			double k3 = k1 * E1 * Math.Pow(H1 + H2, 2) / k2;

			double k4 = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) *
				(k1 * E1 / (6 * k2));

			double u4 = (
				-0.10486 * Math.Log10(H3) + 3.23688 * Math.Pow(Math.Log10(E3), 0.3903) + 1.88532 * Math.Pow(Math.Log10(H2), 2) -
				9.43389 * Math.Log10(H2) - 0.23177 * Math.Pow(Math.Log10(E2), 2) + 1.38897 * Math.Log10(E2) + 7.7086
				) * (
				0.46766 * Math.Log10(H1) + 0.06702 * Math.Pow(Math.Log10(E1), 2) - 0.34556 * Math.Log10(E1) - 0.098
				);

			double u3 = (
				-3.62309 * Math.Pow(Math.Log10(E1), 2) + 26.82403 * Math.Log10(E1) - 0.42986 * Math.Pow(k3, 2) + 11.4977 * k3 - 128.0976
				) * (
				Math.Pow(Math.Log10(E3), -4.22475) * Math.Pow(Math.Log10(E2), -4.94452) * Math.Pow(Math.Log10(E1), 8.04371) + 6.11455
				) * (
				0.01452 * Math.Pow(k4 * c, -0.93222) * Math.Pow(k4 * (c + H2), 3.09692) - 1.32699
				) * 0.00342 * Math.Pow((c + H2) / (H1 + H2), 3);

			double u2 = (
				4.92316 * Math.Pow(Math.Log10(E1), 2) - 34.8218 * Math.Log10(E1) - 0.21882 * Math.Pow(k3, 2) + 2.83787 * k3 + 78.11525
				) * (
				Math.Pow(Math.Log10(E3), -1.77897) * Math.Pow(Math.Log10(E2), -2.01366) * Math.Pow(Math.Log10(E1), 2.97012) + 0.27672
				) * (
				-0.08072 * Math.Pow(k4 * c, -1.18401) * Math.Pow(k4 * (c + H2), 1.31951) - 0.96442
				) * 0.16601 * Math.Pow((c + H2) / (H1 + H2), 2);

			double u1 = (
				2.84121 * Math.Pow(Math.Log10(E1), 2) - 26.5491 * Math.Log10(E1) - 0.0793 * Math.Pow(k3, 2) + 1.56306 * k3 + 63.14816
				) * (
				Math.Pow(Math.Log10(E3), -1.1807) * Math.Pow(Math.Log10(E2), -1.26035) * Math.Pow(Math.Log10(E1), 3.47624) - 0.02751
				) * (
				1.19818 * Math.Pow(k4 * c, -0.01815) * Math.Pow(k4 * (c + H2), 0.01186) - 1.07561
				) * 0.70229 * ((c + H2) / (H1 + H2));

			double u0 = (
				0.0598 * Math.Pow(Math.Log10(E1), 2) + 0.32128 * Math.Log10(E1) - 1.26924
				) * (
				Math.Pow(Math.Log10(E3), 0.05131) * Math.Pow(Math.Log10(E2), 0.96704) * Math.Pow(Math.Log10(E1), -0.52995) - 1.94844
				) + 0.14454;

			double reValue = u4 * (u3 * Math.Pow(c / H1, 3) + u2 * Math.Pow(c / H1, 2) + u1 * (c / H1) + u0);

			return reValue;
		}

		/// <summary>
		/// Has the same k1..k4 and cubic form as the other shearing methods, with its own fitted
		/// constants.
		/// </summary>
		private static double oneACoverPCCshearingLTE0_0(double H1, double E1, double H2, double E2, 
			double H3, double E3, double c)
		{
			double k1 = (
				0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2)
				) /	(E1 * H1 + E2 * H2);

			double k2 = E1 * (
				Math.Pow(H1, 3) / 12 + H1 * Math.Pow(k1 - H1 / 2, 2)
				) +	E2 * (
				Math.Pow(H2, 3) / 12 + H2 * Math.Pow(k1 - H1 - H2 / 2, 2)
				);

			double k3 = k1 * E1 * Math.Pow(H1 + H2, 2) / k2;

			double k4 = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) *
				(k1 * E1 / (6 * k2));

			double u4 = (
				-0.4688 * Math.Log10(H3) + 0.8647 * Math.Pow(Math.Log10(E3), 1.0524) + 0.2455 * Math.Pow(Math.Log10(H2), 2) -
				3.1673 * Math.Log10(H2) - 0.2093 * Math.Pow(Math.Log10(E2), 2) + 1.6959 * Math.Log10(E2) + 5.4227
				) * (
				-2.0268 * Math.Log10(H1) + 1.5617 * Math.Pow(Math.Log10(E1), 2) - 12.9327 * Math.Log10(E1) + 33.453
				);

			double u3 = (
				7.3493 * Math.Pow(Math.Log10(E1), 2) - 42.8906 * Math.Log10(E1) - 0.2559 * Math.Pow(k3, 2) + 3.8161 * k3 + 65.7904
				) * (
				Math.Pow(Math.Log10(E3), -0.3666) * Math.Pow(Math.Log10(E2), 0.8343) * Math.Pow(Math.Log10(E1), -1.6109) + 0.029
				) * (
				0.4799 * Math.Pow(k4 * c, 0.2388) * Math.Pow(k4 * (c + H2), -0.4262) - 0.1302
				) * 0.8989 * Math.Pow((c + H2) / (H1 + H2), 3);

			double u2 = (
				3.1391 * Math.Pow(Math.Log10(E1), 2) - 17.5602 * Math.Log10(E1) - 0.1968 * Math.Pow(k3, 2) + 2.3401 * k3 + 26.3354
				) * (
				Math.Pow(Math.Log10(E3), -0.8162) * Math.Pow(Math.Log10(E2), 1.4776) * Math.Pow(Math.Log10(E1), -4.0791) + 0.0692
				) * (
				-1.0995 * Math.Pow(k4 * c, 0.3038) * Math.Pow(k4 * (c + H2), -0.5292) + 0.4134
				) * 2.1378 * Math.Pow((c + H2) / (H1 + H2), 2);

			double u1 = (
				4.3909 * Math.Pow(Math.Log10(E1), 2) - 9.1766 * Math.Log10(E1) + 0.8567 * Math.Pow(k3, 2) - 4.7809 * k3 - 2.7094
				) * (
				Math.Pow(Math.Log10(E3), -2.0437) * Math.Pow(Math.Log10(E2), 4.8375) * Math.Pow(Math.Log10(E1), -6.9898) + 0.0007
				) * (
				-0.1885 * Math.Pow(k4 * c, -0.8061) * Math.Pow(k4 * (c + H2), 1.9138) + 0.3567
				) * 0.1167 * ((c + H2) / (H1 + H2));

			double u0 = (
				-0.0805 * Math.Pow(Math.Log10(E1), 2) + 0.6117 * Math.Log10(E1) - 1.0127
				) * (
				Math.Pow(Math.Log10(E3), -1.0964) * Math.Pow(Math.Log10(E2), -0.8299) * Math.Pow(Math.Log10(E1), 2.4217) - 1.1686
				) + 0.0719;

			double reValue = u4 * (u3 * Math.Pow(c / H1, 3) + u2 * Math.Pow(c / H1, 2) + u1 * (c / H1) + u0);
					
			return reValue;
		}

		/// <summary>
		/// Has the same k1..k4 and cubic form as the other shearing methods, with its own fitted
		/// constants.
		/// </summary>
		private static double oneACoverPCCshearingLTE0_5(double H1, double E1, double H2, double E2, 
			double H3, double E3, double c)
		{
			double k1 = (
				0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2)
				) /	(E1 * H1 + E2 * H2);

			double k2 = E1 * (
				Math.Pow(H1, 3) / 12 + H1 * Math.Pow(k1 - H1 / 2, 2)
				) +	E2 * (
				Math.Pow(H2, 3) / 12 + H2 * Math.Pow(k1 - H1 - H2 / 2, 2)
				);

			double k3 = k1 * E1 * Math.Pow(H1 + H2, 2) / k2;

			double k4 = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) *
				(k1 * E1 / (6 * k2));

			double u4 = (
				-0.1125 * Math.Log10(H3) + 0.6895 * Math.Pow(Math.Log10(E3), 0.28773) + 1.6966 * Math.Pow(Math.Log10(H2), 2) -
				7.9674 * Math.Log10(H2) - 0.0059 * Math.Pow(Math.Log10(E2), 2) + 1.9482 * Math.Log10(E2) + 3.1891
				) * (
				-0.5203 * Math.Log10(H1) + 1.6224 * Math.Pow(Math.Log10(E1), 2) - 14.5143 * Math.Log10(E1) + 34.0113
				);

			double u3 = (
				3.84471 * Math.Pow(Math.Log10(E1), 2) - 8.35187 * Math.Log10(E1) + 0.13955 * Math.Pow(k3, 2) - 1.85459 * k3 - 6.57061
				) * (
				Math.Pow(Math.Log10(E3), -4.65971) * Math.Pow(Math.Log10(E2), 3.21946) * Math.Pow(Math.Log10(E1), -2.90318) + 0.28235
				) * (
				-0.86277 * Math.Pow(k4 * c, -1.35905) * Math.Pow(k4 * (c + H2), 1.85335) - 1.70099
				) * 0.02073 * Math.Pow((c + H2) / (H1 + H2), 3);

			double u2 = (
				1.04263 * Math.Pow(Math.Log10(E1), 2) - 6.17928 * Math.Log10(E1) + 0.15216 * Math.Pow(k3, 2) - 1.01433 * k3 + 11.5813
				) * (
				Math.Pow(Math.Log10(E3), -0.03874) * Math.Pow(Math.Log10(E2), -1.53182) * Math.Pow(Math.Log10(E1), 4.50976) - 1.12624
				) * (
				0.34893 * Math.Pow(k4 * c, 1.53591) * Math.Pow(k4 * (c + H2), -1.59127) + 0.01362
				) * 0.08791 * Math.Pow((c + H2) / (H1 + H2), 2);

			double u1 = (
				2.57205 * Math.Pow(Math.Log10(E1), 2) - 15.3722 * Math.Log10(E1) + 0.01701 * Math.Pow(k3, 2) + 0.31433 * k3 + 23.27036
				) * (
				Math.Pow(Math.Log10(E3), -0.91743) * Math.Pow(Math.Log10(E2), 1.50199) * Math.Pow(Math.Log10(E1), -1.48605) + 0.5934
				) * (
				-0.05804 * Math.Pow(k4 * c, -0.96065) * Math.Pow(k4 * (c + H2), 1.8334) + 0.60957
				) * 0.13795 * ((c + H2) / (H1 + H2));

			double u0 = (
				0.18748 * Math.Pow(Math.Log10(E1), 2) - 0.58855 * Math.Log10(E1) + 0.2498
				) * (
				Math.Pow(Math.Log10(E3), -0.20588) * Math.Pow(Math.Log10(E2), -2.76614) * Math.Pow(Math.Log10(E1), 3.61041) - 0.86358
				) + 0.0937;

			double reValue = u4 * (u3 * Math.Pow(c / H1, 3) + u2 * Math.Pow(c / H1, 2) + u1 * (c / H1) + u0);

			return reValue;
		}

		/// <summary>
		/// Has the same k1..k4 and cubic form as the other shearing methods. Here u4 raises
		/// log10(E3) to a negative power.
		/// </summary>
		private static double oneACoverPCCshearingLTE0_9(double H1, double E1, double H2, double E2, 
			double H3, double E3, double c)
		{
			double k1 = (
				0.5 * E1 * Math.Pow(H1, 2) + E2 * H2 * H1 + 0.5 * E2 * Math.Pow(H2, 2)
				) /	(E1 * H1 + E2 * H2);

			double k2 = E1 * (
				Math.Pow(H1, 3) / 12 + H1 * Math.Pow(k1 - H1 / 2, 2)
				) +	E2 * (
				Math.Pow(H2, 3) / 12 + H2 * Math.Pow(k1 - H1 - H2 / 2, 2)
				);

			double k3 = k1 * E1 * Math.Pow(H1 + H2, 2) / k2;

			double k4 = Math.Pow(H1 + H2, 2) * Math.Pow(1 - (c + H2) / (H1 + H2), 2) *
				(k1 * E1 / (6 * k2));

			double u4 = (
				-0.01826 * Math.Log10(H3) + 0.03038 * Math.Pow(Math.Log10(E3), -0.83435) + 1.85115 * Math.Pow(Math.Log10(H2), 2) -
				8.82824 * Math.Log10(H2) - 0.36658 * Math.Pow(Math.Log10(E2), 2) + 1.99276 * Math.Log10(E2) + 14.34043
				) * (
				0.89869 * Math.Log10(H1) + 0.65185 * Math.Pow(Math.Log10(E1), 2) - 3.58152 * Math.Log10(E1) + 4.04018
				);

			double u3 = (
				-1.40779 * Math.Pow(Math.Log10(E1), 2) + 6.32883 * Math.Log10(E1) + 0.1009 * Math.Pow(k3, 2) - 0.04017 * k3 - 0.86328
				) * (
				Math.Pow(Math.Log10(E3), -0.69546) * Math.Pow(Math.Log10(E2), -5.44685) * Math.Pow(Math.Log10(E1), 0.92335) + 1.49863
				) * (
				0.99442 * Math.Pow(k4 * c, 0.03656) * Math.Pow(k4 * (c + H2), -0.03729) - 0.93103
				) * 1.00092 * Math.Pow((c + H2) / (H1 + H2), 3);

			double u2 = (
				4.09018 * Math.Pow(Math.Log10(E1), 2) - 4.5395 * Math.Log10(E1) - 0.35473 * Math.Pow(k3, 2) - 8.46139 * k3 - 3.71174
				) * (
				Math.Pow(Math.Log10(E3), -0.01373) * Math.Pow(Math.Log10(E2), 1.35262) * Math.Pow(Math.Log10(E1), 2.36557) - 2.01117
				) * (
				0.22371 * Math.Pow(k4 * c, 0.10526) * Math.Pow(k4 * (c + H2), -0.10999) - 0.19558
				) * 0.00126 * Math.Pow((c + H2) / (H1 + H2), 2);

			double u1 = (
				1.85912 * Math.Pow(Math.Log10(E1), 2) - 16.1973 * Math.Log10(E1) + 0.03398 * Math.Pow(k3, 2) - 1.06748 * k3 + 42.91453
				) * (
				Math.Pow(Math.Log10(E3), 0.0069) * Math.Pow(Math.Log10(E2), -7.76172) * Math.Pow(Math.Log10(E1), 7.69318) + 0.73799
				) * (
				0.00439 * Math.Pow(k4 * c, -0.82573) * Math.Pow(k4 * (c + H2), 0.47314) + 0.28948
				) * 0.12548 * ((c + H2) / (H1 + H2));

			double u0 = (
				-0.00185 * Math.Pow(Math.Log10(E1), 2) + 0.01359 * Math.Log10(E1) + 0.01927
				) * (
				Math.Pow(Math.Log10(E3), -2.56545) * Math.Pow(Math.Log10(E2), 0.16687) * Math.Pow(Math.Log10(E1), -1.67607) + 3.7475
				) - 0.13701;

			// As in the other shearing methods, r = c/H1 divides by H1, so H1 must be nonzero.
			double reValue = u4 * (u3 * Math.Pow(c / H1, 3) + u2 * Math.Pow(c / H1, 2) + u1 * (c / H1) + u0);

			return reValue;
		}

		#endregion

	}
}
