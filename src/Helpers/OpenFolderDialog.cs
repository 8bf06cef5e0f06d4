/*
 * Wraps a FolderBrowserDialog: show it with an owner, then read Folder for the chosen path;
 * disposing the wrapper disposes the dialog.
 */
using System;
using System.Windows.Forms;

namespace LansaTra.Helpers
{
    /// <summary>
    /// Asks the user to pick a folder.
    /// </summary>
    public class OpenFolderDialog : IDisposable
    {
        private readonly FolderBrowserDialog _dialog = new FolderBrowserDialog();

        public string Folder
        {
            get { return _dialog.SelectedPath; }
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            return _dialog.ShowDialog(owner);
        }

        public void Dispose()
        {
            _dialog.Dispose();
        }
    }
}
