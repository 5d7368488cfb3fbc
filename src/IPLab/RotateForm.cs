using System.Windows.Forms;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Obrót o dowolny kąt w stopniach (interpolacja dwuliniowa).
	/// </summary>
	public class RotateForm : FilterForm
	{
		private NumericUpDown numericValue;

		public RotateForm()
		{
			this.Text = "Obrót";
			this.numericValue = this.AddValue("Kąt (stopnie):", -360, 360, 0, 1);
			this.numericValue.Increment = 1;
		}

		public override IFilter Filter
		{
			get { return new RotateBilinear((double)this.numericValue.Value); }
		}
	}
}
