namespace AssemblyCSharp {
	/// <summary>
	/// The score of the race being played, kept across scene loads.
	/// </summary>
	public class StaticClass {
		public static float score;
	}
}
