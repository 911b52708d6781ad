/*
 * Shows one conflicting file pair at a time and records the user's choice. SetMessage stores the
 * pair list, callback and file action from a GTDecideFileMessage and calls AskFile. AskFile takes
 * the head of the list and shows both names and write times, with the newer date highlighted. For
 * text pairs it pads both line lists so matching lines line up, then marks differing rows red.
 * Take-left and take-right pass the pair to the file action and move on; take-none, an exception
 * or an empty list ends the run through the callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Shared.Threading;
using MahApps.Metro.Controls.Dialogs;
using Shared.Extensions;
using Shared.i18n;
using Shared.Messages;

namespace Shared.UI.Dialogs
{
    /// <summary>
    /// Interaktionslogik für GTCompareFilesDialog.xaml
    /// </summary>
    public partial class GTCompareFilesDialog
    {
        #region Private Fields

        /// <summary>
        /// Green marks the newer write date, red marks differing lines, and black on white is the
        /// neutral state.
        /// </summary>
        private readonly SolidColorBrush _blackForeGroundColor = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
        private readonly SolidColorBrush _greenBackGroundColor = new SolidColorBrush(Color.FromArgb(255, 213, 255, 255));
        private readonly SolidColorBrush _greenForeGroundColor = new SolidColorBrush(Color.FromArgb(255, 0, 191, 191));

        private readonly SolidColorBrush _redBackGroundColor = new SolidColorBrush(Color.FromArgb(255, 255, 227, 227));
        private readonly SolidColorBrush _redForeGroundColor = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
        private readonly SolidColorBrush _whiteBackGroundColor = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
        /// <summary>
        /// SendTakeNone passes true, and so does an exception after a file was taken; the paths
        /// that run out of files pass false.
        /// </summary>
        private Action<bool> _callBack;

        /// <summary>
        /// AskFile consumes this list from the front, so its count at SetMessage time is kept in
        /// _numberOfFiles.
        /// </summary>
        private List<GTConflictedFiles> _cFiles;
        private GTConflictedFiles _currentFile;
        private int _currentFileCount;
        private Action<System.IO.FileInfo, System.IO.FileInfo> _fileAction;
        private int _numberOfFiles;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Erzeugt einen GTCompareFilesDialog
        /// </summary>
        public GTCompareFilesDialog(MetroDialogSettings settings)
            : base(settings)
        {
            InitializeComponent();
            // Both documents use the same fixed line height, so padded rows sit at matching
            // offsets when scrolling is mirrored.
            LeftFileBox.Document.LineHeight = 10;
            RightFileBox.Document.LineHeight = 10;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Show the Dialog with a new Message 
        /// </summary>
        internal void SetMessage(GTDecideFileMessage msg)
        {
            GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    // This check runs inside the delegate, so a null message leaves the dialog as
                    // it is and fires no callback.
                    if (msg == null)
                        return;

                    _cFiles = msg?.CFiles;
                    _callBack = msg?.CallBack;
                    _fileAction = msg?.FileAction;

                    Title = GTLangUtil.GetTranslation("FILE_COMPARE_DIFFERENT");

                    _numberOfFiles = _cFiles.Count;

                    AskFile();
                }
            );
        }

        #endregion

        #region Private Methods

        private void AskFile()
        {
            var fileTaken = false;
            try
            {
                // Example: with three pairs, the first call shows 1/3; after the third choice,
                // First() throws on the empty list and the catch passes false.
                _currentFile = _cFiles.First();
                fileTaken = true;
                _currentFileCount++;

                FileOfLabel.Text = GTLangUtil.GetTranslation("FILE_SNYC_PROGRESS", $"{_currentFileCount}/{_numberOfFiles}");

                // A null entry at the head is not removed and ends the run with callback(false).
                if (_currentFile != null)
                {
                    LeftFileBox.Document.Blocks.Clear();
                    RightFileBox.Document.Blocks.Clear();

                    Button1.IsEnabled = true;
                    Button2.IsEnabled = true;
                    Button3.IsEnabled = true;

                    // The head is removed only once it is known to be non-null, so the next
                    // AskFile call sees the following pair.
                    _cFiles.RemoveAt(0);

                    LeftFileLabel.Text = _currentFile.LeftFile.FullName;
                    RightFileLabel.Text = _currentFile.RightFile.FullName;
                    LeftFileWriteDate.Text = $"({_currentFile.LeftFile.LastWriteTime})";
                    RightFileWriteDate.Text = $"({_currentFile.RightFile.LastWriteTime})";

                    LeftFileWriteDate.Foreground = _blackForeGroundColor;
                    RightFileWriteDate.Foreground = _blackForeGroundColor;
                    LeftFileWriteDate.Background = _whiteBackGroundColor;
                    RightFileWriteDate.Background = _whiteBackGroundColor;
                    // Equal write times fall to the else branch, so the right date is highlighted.
                    if (_currentFile.LeftFile.LastWriteTime > _currentFile.RightFile.LastWriteTime)
                    {
                        LeftFileWriteDate.Foreground = _greenForeGroundColor;
                        LeftFileWriteDate.Background = _greenBackGroundColor;
                    }
                    else
                    {
                        RightFileWriteDate.Foreground = _greenForeGroundColor;
                        RightFileWriteDate.Background = _greenBackGroundColor;
                    }

                    if (_currentFile.HasBinaryContent)
                    {
                        LeftFileBox.Visibility = Visibility.Collapsed;
                        RightFileBox.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        LeftFileBox.Visibility = Visibility.Visible;
                        RightFileBox.Visibility = Visibility.Visible;
                        // Each call appends one row, so these give both boxes a blank first line.
                        AssignTextToTextBox(LeftFileBox, "", false);
                        AssignTextToTextBox(RightFileBox, "", false);

                        // Changes the pair's own line lists in place, before k is taken from their
                        // padded lengths.
                        FillWithEmptyLines();

                        // The shorter side reads as empty strings, so a line present on one side
                        // only is marked as different.
                        var k = _currentFile.LeftFileTxT.Count > _currentFile.RightFileTxT.Count
                            ? _currentFile.LeftFileTxT.Count : _currentFile.RightFileTxT.Count;

                        for (var i = 0; i < k; i++)
                        {
                            var l = i >= _currentFile.LeftFileTxT.Count ? string.Empty : _currentFile.LeftFileTxT[i];
                            var r = i >= _currentFile.RightFileTxT.Count ? string.Empty : _currentFile.RightFileTxT[i];

                            var dif = l != r;

                            AssignTextToTextBox(LeftFileBox, l, dif);
                            AssignTextToTextBox(RightFileBox, r, dif);

                        }
                    }
                }
                else
                {
                    DoCallBack();
                }
            }
            catch
            {
                // First() on an empty list after the last file ends the run with callback(false);
                // any other exception, once a file was taken, ends it with callback(true).
                DoCallBack(fileTaken);
            }
        }

        private void FillWithEmptyLines()
        {
            DoFilling(_currentFile.LeftFileTxT, _currentFile.RightFileTxT);
        }

        /// <summary>
        /// Inserts empty strings into either list so that a non-empty line found in both ends up at
        /// the same index. Example: first [a,b,c] and second [x,y,b,c]: at i=1, b is found at 2, so
        /// one blank goes into first at 1, giving [a,"",b,c], and b and c then match by index.
        /// </summary>
        private static void DoFilling(IList<string> firstList, List<string> secondList)
        {
            for (int i = 0; i < firstList.Count; i++)
            {
                var element = firstList.ElementAt(i);
                // The search starts at i-1, or at 0 for the first line, and is capped at Count so
                // IndexOf returns -1 instead of throwing.
                var index = secondList.IndexOf(element, Math.Min(i == 0 ? 0 : i - 1, secondList.Count));
                if (i != index && index != -1 && !element.IsEmpty())
                {

                    // Because the search starts at i-1, an index below i is i-1, and one blank in
                    // secondList moves the match to i.
                    if (index < i)
                    {
                        for (var c = 0; c < i - index; c++)
                        {
                            secondList.Insert(index + c, string.Empty);
                        }
                    }
                    else
                    {
                        for (var c = 0; c < index - i; c++)
                        {
                            firstList.Insert(i + c, string.Empty);
                        }
                        // The scan restarts after the insert; the loop increment makes position 1
                        // the next one checked.
                        i = 0;
                    }
                }
            }
        }

        private void DoCallBack(bool abort = false)
        {
            _callBack.Invoke(abort);
        }

        private void AssignTextToTextBox(RichTextBox richTextBox, string text, bool isDifferent)
        {
            // A range at ContentEnd inserts its Text there, so each call appends one line and the
            // colours apply to that line only.
            var tar = new TextRange(richTextBox.Document.ContentEnd, richTextBox.Document.ContentEnd)
                { Text = text + Environment.NewLine };

            if (isDifferent)
            {
                tar.ApplyPropertyValue(TextElement.BackgroundProperty, _redBackGroundColor);
                tar.ApplyPropertyValue(TextElement.ForegroundProperty, _redForeGroundColor);
            }
            else
            {
                tar.ApplyPropertyValue(TextElement.BackgroundProperty, _whiteBackGroundColor);
                tar.ApplyPropertyValue(TextElement.ForegroundProperty, _blackForeGroundColor);
            }
        }

        private void SendTakeLeft(object sender, RoutedEventArgs e)
        {
            // Only AskFile re-enables the buttons, so they stay off after the last pair and a
            // second click can't hit the same pair.
            Button1.IsEnabled = false;
            Button2.IsEnabled = false;
            Button3.IsEnabled = false;

            _fileAction.Invoke(_currentFile.LeftFile, _currentFile.RightFile);
            AskFile();
        }

        private void SendTakeRight(object sender, RoutedEventArgs e)
        {
            Button1.IsEnabled = false;
            Button2.IsEnabled = false;
            Button3.IsEnabled = false;

            // The right file goes first here, the reverse of SendTakeLeft.
            _fileAction.Invoke(_currentFile.RightFile, _currentFile.LeftFile);
            AskFile();
        }

        private void SendTakeNone(object sender, RoutedEventArgs e)
        {
            Button1.IsEnabled = false;
            Button2.IsEnabled = false;
            Button3.IsEnabled = false;

            // Ends the run without calling the file action or showing the remaining pairs.
            DoCallBack(true);
        }

        private void RichTextBox_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Any sender other than LeftFileBox counts as the right box, so its offsets go to the
            // left box.
            var obj = Equals(sender, LeftFileBox) ? RightFileBox : LeftFileBox;

            obj?.ScrollToVerticalOffset(e.VerticalOffset);
            obj?.ScrollToHorizontalOffset(e.HorizontalOffset);
        }

        #endregion
    }
}
