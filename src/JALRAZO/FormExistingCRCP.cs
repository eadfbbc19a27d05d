using System;

namespace JALRAZO
{
	/// <summary>
	/// Material properties of an existing CRCP layer: the existing JPCP editor on slot IndexNo of
	/// the ExistingCRCP_* arrays, with crack spacing in place of joint spacing.
	/// </summary>
	public class FormExistingCRCP : FormExistingJPCP
	{
		public FormExistingCRCP()
		{
			layerArrays = new string[][]{Common.ExistingCRCP_ResilientModulus, Common.ExistingCRCP_sPoissonRatio,
				Common.ExistingCRCP_sTotalUnitWeight, Common.ExistingCRCP_sCrackSpacing, Common.ExistingCRCP_sLTE,
				Common.ExistingCRCP_sLTE_STD, Common.ExistingCRCP_sHeatCapacity, Common.ExistingCRCP_sThermalConductivity,
				Common.ExistingCRCP_sThermalContraction};
			defaultValues = new string[]{"3000","0.15","148","10","90","10","0.23","0.67","5.5"};
			this.labelCrackSpacing.Text = "Crack Spacing (ft):";
			this.Name = "FormExistingCRCP";
			this.Text = "Existing CRCP";
		}
	}
}
