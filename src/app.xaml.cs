using System.Windows;
namespace DentalChair {
	/// <summary>
	/// App
	/// </summary>
	public partial class App : Application {
	}
}
