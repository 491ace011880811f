namespace Melratia.wdapi_dotnet {
	/// <summary>
	/// dwMicroSeconds is in microseconds, so 1000 means one millisecond.
	/// </summary>
	public struct WD_SLEEP {

		// Amount of micro-seconds to sleep
		public uint dwMicroSeconds;

		// Options for sleeping
		public uint dwOptions;
	}
}
