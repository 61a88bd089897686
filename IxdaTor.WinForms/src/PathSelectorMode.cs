/*
 * Path selection modes; FileOpen and FileSave share OpenFile's and SaveFile's values.
 */
namespace IxdaTor.WinForms
{
	public enum PathSelectorMode
	{
		BrowseForFolder,
		BrowseForFolderVista,
		OpenFile,
		SaveFile,
		FileOpen = OpenFile,
		FileSave = SaveFile
	}
}
