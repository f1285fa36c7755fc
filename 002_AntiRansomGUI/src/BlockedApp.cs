/*
 * Holds one file name, set at construction and changeable afterwards.
 */
namespace AntiRansomGUI
{
	public class BlockedApp
	{
		public string FullFileName { get; set; }

		public BlockedApp( string filename )
		{
			FullFileName = filename;
		}
	}
}
