namespace Manager
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App
	{
		/// <summary>
		/// Empty constructor; startup window comes from StartupUri in App.xaml, so no setup is done
		/// here.
		/// </summary>
		public App()
		{
		}
	}
}
