namespace daltebex.Helpers.Misc.Unit
{
	/// <summary>
	/// Member names double as the unit text read from input and shown in output.
	/// </summary>
	public enum Weights : byte
	{
		Kg = 1,
		Lb = 2,
		Oz = 3,
		G = 4,
		Ton = 5,
		KgG = 6, // Kg, G
		LbOz = 7, // Lb, Oz
        TonKgG = 8, // Ton, Kg, G
	}
}
