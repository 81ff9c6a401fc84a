using System.Windows;
namespace DentalChair {
	/// <summary>
	/// App
	/// </summary>
	public partial class App : System.Windows.Application {
	}
}
