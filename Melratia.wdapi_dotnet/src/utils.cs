namespace Melratia.wdapi_dotnet {
	// Text of WinDriver status codes
	public class utils {
		public static unsafe string Stat2Str(uint dwStatus) {
			return new string(utils_nonmanaged.Stat2Str(dwStatus));
		}
	}
}
