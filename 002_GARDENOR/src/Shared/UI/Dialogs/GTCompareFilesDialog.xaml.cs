/*
 * Dialog that walks a list of conflicting file pairs one at a time and lets the user keep the left
 * or right file, or stop. SetMessage loads the list and callbacks on the UI thread and starts
 * AskFile. AskFile pops the next pair, highlights the newer write date and, for text, pads both
 * line lists so matching lines align, marking differing rows red. Each Take button runs the file
 * action with the kept file first, then moves on. Running out of pairs calls back false; Take None
 * or a display error calls back true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using GalaSoft.MvvmLight.Threading;
using MahApps.Metro.Controls.Dialogs;
using Shared.ConstructionMode;
using Shared.Extensions;
using Shared.i18n;
using Shared.Messages;

namespace Shared.UI.Dialogs
{
    public partial class GTCompareFilesDialog
    {
        /// <summary>
        /// Shared brushes: the green pair marks the newer write date, the red pair marks differing
        /// lines, and black on white is the neutral state.
        /// </summary>
        private readonly SolidColorBrush _blackForeGroundColor = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
        private readonly SolidColorBrush _greenBackGroundColor = new SolidColorBrush(Color.FromArgb(255, 213, 255, 255));
        private readonly SolidColorBrush _greenForeGroundColor = new SolidColorBrush(Color.FromArgb(255, 0, 191, 191));
        private readonly SolidColorBrush _redBackGroundColor = new SolidColorBrush(Color.FromArgb(255, 255, 227, 227));
        private readonly SolidColorBrush _redForeGroundColor = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
        private readonly SolidColorBrush _whiteBackGroundColor = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
        private Action<bool> _callBack;
        /// <summary>
        /// Set by SetMessage; _cFiles shrinks by one for each pair shown.
        /// </summary>
        private List<GTConflictedFiles> _cFiles;
        private GTConflictedFiles _currentFile;
        private int _currentFileCount = 0;
        private Action<FileInfo, FileInfo> _fileAction;
        private int _numberOfFiles;


        public GTCompareFilesDialog(MetroDialogSettings settings) : base(settings)
        {
            InitializeComponent();
            // Both boxes get the same line height so matching rows sit at the same vertical
            // offset, which the scroll mirroring copies.
            LeftFileBox.Document.LineHeight = 10;
            RightFileBox.Document.LineHeight = 10;
        }

        internal void SetMessage(GTDecideFileMessage msg)
        {
            // Runs on the UI thread because it touches dialog controls; a null message leaves the
            // dialog untouched.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    if (msg == null) return;
                    _cFiles = msg.CFiles;
                    _callBack = msg.CallBack;
                    _fileAction = msg.FileAction;
                    Title = GTLangUtil.GetTranslation("FILE_COMPARE_DIFFERENT");
                    _numberOfFiles = _cFiles.Count;
                    AskFile();
                }
            );
        }

        private void AskFile()
        {
            // fileTaken separates the catch cases: an empty list makes First throw before it is
            // set, so the callback gets false (all done); a failure after a pair was taken gets
            // true (abort).
            var fileTaken = false;
            try
            {
                _currentFile = _cFiles.First();
                fileTaken = true;
                // The counter rises before the pair is shown, so the third of five pairs shows
                // 3/5.
                _currentFileCount++;
                FileOfLabel.Text = GTLangUtil.GetTranslation("FILE_SNYC_PROGRESS",
                    $"{_currentFileCount}/{_numberOfFiles}");

                if (_currentFile != null)
                {
                    LeftFileBox.Document.Blocks.Clear();
                    RightFileBox.Document.Blocks.Clear();
                    Button1.IsEnabled = true;
                    Button2.IsEnabled = true;
                    Button3.IsEnabled = true;

                    // The pair leaves the list once taken, so the next AskFile call sees the
                    // following pair.
                    _cFiles.RemoveAt(0);

                    LeftFileLabel.Text = _currentFile.LeftFile.FullName;
                    RightFileLabel.Text = _currentFile.RightFile.FullName;

                    LeftFileWriteDate.Text = $"({_currentFile.LeftFile.LastWriteTime})";
                    RightFileWriteDate.Text = $"({_currentFile.RightFile.LastWriteTime})";

                    LeftFileWriteDate.Foreground = _blackForeGroundColor;
                    RightFileWriteDate.Foreground = _blackForeGroundColor;
                    LeftFileWriteDate.Background = _whiteBackGroundColor;
                    RightFileWriteDate.Background = _whiteBackGroundColor;

                    // Equal write times fall into the else branch, so the right date is
                    // highlighted then.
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
                        // Binary pairs show only names and dates; both text boxes are hidden.
                        LeftFileBox.Visibility = Visibility.Hidden;
                        RightFileBox.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        LeftFileBox.Visibility = Visibility.Visible;
                        RightFileBox.Visibility = Visibility.Visible;

                        // Each box starts with one neutral empty line before the compared rows, so
                        // both stay equally offset.
                        AssignTextToTextBox(LeftFileBox, "", false);
                        AssignTextToTextBox(RightFileBox, "", false);
                        // Padding inserts blanks into the current pair's own lists, so the counts
                        // read below include it.
                        FillWithEmptyLines();

                        // Rows run to the longer list; a row past the end of the shorter one
                        // compares as empty, so any non-empty line opposite it is marked
                        // different.
                        var tillEnd =
                            _currentFile.LeftFileTxT.Count > _currentFile.RightFileTxT.Count
                                ? _currentFile.LeftFileTxT.Count
                                : _currentFile.RightFileTxT.Count;
                        for (var i = 0; i < tillEnd; i++)
                        {
                            var leftText = i >= _currentFile.LeftFileTxT.Count
                                ? string.Empty
                                : _currentFile.LeftFileTxT[i];
                            var rightText = i >= _currentFile.RightFileTxT.Count
                                ? string.Empty
                                : _currentFile.RightFileTxT[i];
                            var different = leftText != rightText;

                            AssignTextToTextBox(LeftFileBox, leftText, different);
                            AssignTextToTextBox(RightFileBox, rightText, different);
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
                DoCallBack(fileTaken);
            }
        }

        private void FillWithEmptyLines()
        {
            DoFilling(_currentFile.LeftFileTxT, _currentFile.RightFileTxT);
        }

        /// <summary>
        /// Aligns the two lists in place by inserting empty strings. Example: first [a,b,c], second
        /// [x,y,b,c]. a has no match and is skipped. b is found at 2 while at 1, so one blank goes
        /// into first, giving [a,"",b,c], and the scan restarts. The blank is skipped. b at 2 and c
        /// at 3 now match their own rows, so a/x, ""/y, b/b and c/c line up. Count is re-read on
        /// each pass, so inserted rows are visited.
        /// </summary>
        private static void DoFilling(IList<string> firstList, List<string> secondList)
        {
            for (var i = 0; i < firstList.Count; i++)
            {
                var s = firstList.ElementAt(i);
                // The search starts one row before i (at 0 for the first row) and is capped at the
                // second list's length, where IndexOf finds nothing.
                var index = secondList.IndexOf(s, Math.Min(i == 0 ? 0 : i - 1, secondList.Count));
                // Rows already level, rows without a match, and rows for which IsEmpty holds are
                // left alone.
                if (i == index || index == -1 || s.IsEmpty()) continue;
                // A match one row earlier gets blanks pushed into the second list in front of it,
                // moving it down to row i.
                if (index < i)
                    for (var j = 0; j < i - index; j++)
                        secondList.Insert(index + j, string.Empty);
                else
                {
                    // A later match gets index - i blanks in the first list, pushing this line
                    // down to it; i is then reset, and the loop increment resumes the scan at row
                    // 1.
                    for (var j = 0; j < index - i; j++)
                        firstList.Insert(i + j, string.Empty);
                    i = 0;
                }
            }
        }

        private void DoCallBack(bool abort = false)
        {
            // False means all files were handled; true means the user cancelled or a file could not be shown.
            _callBack(abort);
        }

        private void AssignTextToTextBox(RichTextBox richTextBox, string text, bool isDifferent)
        {
            // Each call appends one line at the document end and colours only that appended range.
            var textRange = new TextRange(richTextBox.Document.ContentEnd, richTextBox.Document.ContentEnd)
            {
                Text = text + Environment.NewLine
            };
            if (isDifferent)
            {
                textRange.ApplyPropertyValue(TextElement.BackgroundProperty, _redBackGroundColor);
                textRange.ApplyPropertyValue(TextElement.ForegroundProperty, _redForeGroundColor);
            }
            else
            {
                textRange.ApplyPropertyValue(TextElement.BackgroundProperty, _whiteBackGroundColor);
                textRange.ApplyPropertyValue(TextElement.ForegroundProperty, _blackForeGroundColor);
            }
        }

        private void SendTakeLeft(object sender, RoutedEventArgs e)
        {
            // Buttons are disabled before the file action runs so another click cannot act on the
            // same pair; AskFile enables them again only when it shows another pair.
            Button1.IsEnabled = false;
            Button2.IsEnabled = false;
            Button3.IsEnabled = false;
            _fileAction(_currentFile.LeftFile, _currentFile.RightFile);
            AskFile();
        }

        private void SendTakeRight(object sender, RoutedEventArgs e)
        {
            Button1.IsEnabled = false;
            Button2.IsEnabled = false;
            Button3.IsEnabled = false;
            // Same as SendTakeLeft, with the right file passed as the kept one.
            _fileAction(_currentFile.RightFile, _currentFile.LeftFile);
            AskFile();
        }

        private void SendTakeNone(object sender, RoutedEventArgs e)
        {
            Button1.IsEnabled = false;
            Button2.IsEnabled = false;
            Button3.IsEnabled = false;
            // Stops the whole run: remaining pairs get no file action and the callback gets true.
            DoCallBack(true);
        }

        private void RichTextBox_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Whichever box scrolled, the other is set to the same vertical and horizontal
            // offsets.
            var textBox = sender.Equals(LeftFileBox) ? RightFileBox : LeftFileBox;

            textBox?.ScrollToVerticalOffset(e.VerticalOffset);
            textBox?.ScrollToHorizontalOffset(e.HorizontalOffset);
        }
    }
}
