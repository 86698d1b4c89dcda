namespace LANNOLOR.Chart.ProfilePlot.UI
{
	/// <summary>
	/// Enumerates the applicable scenarios for an option.
	/// </summary>
	public enum OptionScope
	{
		 /// <summary>
		 /// Global scope.
		 /// </summary>
		 General,

		 /// <summary>
		 /// Chart scope.
		 /// </summary>
		 Chart,

		 /// <summary>
		 /// Specific to X-axis.
		 /// </summary>
		 XAxis,

		 /// <summary>
		 /// Specific to annotation.
		 /// </summary>
		 Annotation
	}
}
