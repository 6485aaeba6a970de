// LANNETRA-INDEX-FILTERTYPE: General
// LANNETRA-INDEX-FILTERKEY: IMemoUserInterface
// LANNETRA-INDEX-FILTERTYPE: Interface
// LANNETRA-INDEX-FILTERKEY: IMemoUserInterface


namespace Lannetra.BuchhalterCommon.Memo.Interfaces
{
	/// <summary>
	/// This interface may  user by the caller (usually a WPF-based class library)
	/// to imlement the graphical userinterface.
	/// </summary>
	public interface IMemoUserInterface
	{
		/// <summary>
		/// The helpfile in html format, set every time the controler exist with parameter user definied
		/// </summary>
		/// <param name="helpFile">absolute path</param>       
		void SetHelpFile(string helpFile);
        /// <summary>
        /// The dialog to view a marked memo or to edit a memo
        /// </summary>
        /// <param name="dataProvider">our implementation of IMemoDataProvider</param>
        /// <param name="titleText">or user definied, Lannetra.BuchhaIUI.Memo default</param>        
        /// <param name="memoId">f.e. 1000000.12.26</param>
        /// <returns>true if data are changed</returns>
        bool EditNote(IMemoDataProvider dataProvider,  string titleText, string memoId);
		/// <summary>
		/// The dialog to view a marked file associated memo or to edit a file associated  memo
		/// </summary>
        /// <param name="dataProvider">our implementation of IMemoDataProvider</param>
        /// <param name="titleText">or user definied, Lannetra.BuchhaIUI.Memo default</param>
        /// <param name="memoId">f.e. 1000000.12.26 or 1000000.12.26.2</param>        
        /// <returns>true if data are changed</returns>
        bool EditFile(IMemoDataProvider dataProvider, string titleText, string memoId);
        /// <summary>
        /// The dialog to add files to in memo associated file list
        /// </summary>
        /// <param name="dataProvider">our implementation of IMemoDataProvider</param>
        /// <param name="fileId">f.e. 1000000.12.26</param>
		/// <param name="fileName">the files to add, associated object is a visit card Lannetra.BuchhaIUI.Memo.Dialogs.FileLinkData</param>
		/// <param name="isMarked">if is true, no further file attach dialog is allowed, just read the informations</param>
		/// <returns>true if data are changed</returns>
		bool AddFile(IMemoDataProvider dataProvider, string fileId, string fileName, bool isMarked);
		/// <summary>
		/// The dialog for user defined  fimaltem-functions and options 
		/// </summary>
		/// <param name="dataProvider">our implementation of IMemoDataProvider</param>
		/// <param name="titleText">or user definied, Lannetra.BuchhaIUI.Memo default</param>        
		/// <returns>true if data are changed</returns>
		bool Administration(IMemoDataProvider dataProvider, string titleText);
	}
}
