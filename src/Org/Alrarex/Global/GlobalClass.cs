namespace Org.Alrarex.Global
{
	/// <summary>
	/// Wartość suwaka efektu, odczytywana przez timer_suwak_efekt_Tick.
	/// </summary>
	public static class GlobalClass
	{
		public static int GlobalVar_int;
	}
}
