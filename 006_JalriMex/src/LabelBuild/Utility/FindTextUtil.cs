/*
 * Highlights search matches in the RichTextBox held in the public richTextBox field, which must be
 * set before any method is called. HighlightAll clears old highlights, records every match in the
 * highlights list and paints them yellow. HighlightAndGoto paints only the requested match orange
 * and scrolls to it. Both methods clear first through ClearHighlights, which repaints the whole
 * text white.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Utility
{
    public class FindTextUtil
    {
        public RichTextBox richTextBox = null;
        private List<HighlightInfo> highlights = new List<HighlightInfo>();

        public class HighlightInfo
        {
            public int Start { get; set; }
            public int Length { get; set; }
            public Color BackColor { get; set; }
        }

        public int HighlightAll(string searchText, bool matchCase = false, bool wholeWord = false)
        {
            ClearHighlights();

            // The clear happens before the empty check, so an empty search still removes earlier
            // highlights and returns 0.
            if(string.IsNullOrEmpty(searchText)) return 0;

            RichTextBoxFinds options = RichTextBoxFinds.None;
            if (matchCase) options |= RichTextBoxFinds.MatchCase;
            if (wholeWord) options |= RichTextBoxFinds.WholeWord;

            int startIndex = 0;
            int matchCount = 0;

            while (startIndex < richTextBox.TextLength)
            {
                int foundIndex = richTextBox.Find(searchText, startIndex, options);
                if (foundIndex == -1)
                    break;

                highlights.Add(new HighlightInfo
                {
                    Start = foundIndex,
                    Length = searchText.Length,
                    BackColor = Color.Yellow
                });

                // The search resumes after the match, so matches never overlap. For example, "aa"
                // in "aaaa" counts 2 matches, at 0 and 2.
                startIndex = foundIndex + searchText.Length;
                matchCount++;
            }

            ApplyHighlights();
            return matchCount;
        }

        private void ApplyHighlights()
        {
            // Painting works by changing the selection, so the caret and the user's selection are
            // saved here and restored afterwards.
            int originalSelectionStart = richTextBox.SelectionStart;
            int originalSelectionLength = richTextBox.SelectionLength;

            foreach (var h in highlights)
            {
                richTextBox.Select(h.Start, h.Length);
                richTextBox.SelectionBackColor = h.BackColor;
            }

            richTextBox.Select(originalSelectionStart, originalSelectionLength);
        }

        public void ClearHighlights()
        {
            highlights.Clear();

            int originalSelectionStart = richTextBox.SelectionStart;
            int originalSelectionLength = richTextBox.SelectionLength;

            // Every character is set to a white background, whatever its color was before.
            richTextBox.SelectAll();
            richTextBox.SelectionBackColor = Color.White;

            richTextBox.Select(originalSelectionStart, originalSelectionLength);
        }

        public bool HighlightAndGoto(string searchText, int occurrence = 0)
        {
            ClearHighlights();

            // This search has no case or whole-word options and advances one character at a time,
            // so overlapping matches count. For "aa" in "aaa", occurrence 0 is at 0 and occurrence
            // 1 is at 1. The occurrence index is zero-based.
            int startIndex = richTextBox.Find(searchText, 0, RichTextBoxFinds.None);
            int matchCount = 0;

            while (startIndex != -1)
            {
                if (matchCount == occurrence)
                {
                    // The match is left selected rather than restored, so the caret stays on it
                    // after ScrollToCaret.
                    richTextBox.Select(startIndex, searchText.Length);
                    richTextBox.SelectionBackColor = Color.Orange;
                    richTextBox.ScrollToCaret();
                    return true;
                }

                startIndex = richTextBox.Find(searchText, startIndex + 1, RichTextBoxFinds.None);
                matchCount++;
            }

            return false;
        }
    }
}
