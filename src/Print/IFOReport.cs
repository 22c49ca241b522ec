namespace FO.Print {
	/// <summary>
	/// Implemented by the application's reports (XtraReport subclasses); Identification names the
	/// report's stored layouts.
	/// </summary>
	public interface IFOReport {
		string Identification { get; }
	}
}
