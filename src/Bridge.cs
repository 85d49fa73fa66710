/*
 * Lets a COM client read the text of the active PowerPoint or WPS presentation, mark individual
 * word occurrences, and then select, replace, skip or delete them, while also driving the add-in's
 * ribbon and windows. Reading goes through slide and shape indices: ShapeType classifies a shape,
 * and the matching count and text methods read charts, SmartArt nodes, table cells, group items or
 * plain text frames. Each FindWord method takes an index chosen by the caller and stores the
 * located range, its shape and its slide under that index. SelectWord, ReplaceWord, IgnoreWord and
 * DeleteWord later act on that index. SlidesCount or SlideIndex must run first, because they fill
 * the cached presentation that several readers and every FindWord method use. NewTextRangeDic or
 * ClearTips must also run before any find, because the dictionaries start out null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using talnovik.Properties;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace talnovik
{
    /// <summary>
    /// ComVisible combined with AutoDual exposes every public member, public fields included,
    /// through a generated dual interface, so renaming or reordering public members changes what
    /// COM clients bind to.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Bridge
    {
        /// <summary>
        /// Set only by SlidesCount and SlideIndex. ShapesCount, GroupText, ShapeText and all
        /// FindWord methods read it, so they fail until one of those two has run, and they keep
        /// using an older presentation if the active one changes.
        /// </summary>
        public Presentation presentation;
        /// <summary>
        /// Each found index goes into textRangeShape and textRangeSlide, plus exactly one of
        /// chartDic, textRangeDic or textRange2Dic according to the shape kind, which is how
        /// SelectWord and the edit methods tell the kinds apart.
        /// </summary>
        public Dictionary<int, ChartTitle> chartDic;
        /// <summary>
        /// Holds ranges from classic TextFrame text, as produced by TextFindWord, GroupFindWord and
        /// TableFindWord.
        /// </summary>
        public Dictionary<int, TextRange> textRangeDic;
        /// <summary>
        /// Holds ranges from SmartArt nodes, which expose text only through TextFrame2 and so
        /// return the Office TextRange2 type.
        /// </summary>
        public Dictionary<int, Microsoft.Office.Core.TextRange2> textRange2Dic;
        public Dictionary<int, Slide> textRangeSlide;
        public Dictionary<int, Shape> textRangeShape;
        public List<WeChatLogin> weChatLogin = new List<WeChatLogin>();

        public BridgeAnotherClass AnotherObject { get; set; } = new BridgeAnotherClass();

        /// <summary>
        /// Replaces all five dictionaries with empty ones, dropping every stored range. The
        /// dictionaries start null, so this must run before the first FindWord call.
        /// </summary>
        public void NewTextRangeDic()
        {
            chartDic = new Dictionary<int, ChartTitle>();
            textRangeDic = new Dictionary<int, TextRange>();
            textRange2Dic = new Dictionary<int, Microsoft.Office.Core.TextRange2>();
            textRangeSlide = new Dictionary<int, Slide>();
            textRangeShape = new Dictionary<int, Shape>();
        }
        /// <summary>
        /// Only absolute http or https URIs get through. Relative paths, file:, mailto: and
        /// unparsable strings return silently, and the normalized AbsoluteUri is handed to
        /// Process.Start.
        /// </summary>
        public void OpenWeb(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                return;
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
                return;
            Process.Start(uri.AbsoluteUri);
        }

        public int SlidesCount()
        {
            // Refreshing the cached field here is what makes the presentation-based readers
            // usable.
            presentation = Globals.ThisAddIn.Application.ActivePresentation;
            return presentation.Slides.Count;
        }

        public int SlideIndex()
        {
            presentation = Globals.ThisAddIn.Application.ActivePresentation;
            // Gives the index of the slide in the active window's current selection rather than a
            // position in the cached presentation.
            return Globals.ThisAddIn.Application.ActiveWindow.Selection.SlideRange.SlideIndex;
        }

        public int ShapesCountPage()
        {
            // Counts shapes on the slide shown in the active window's view, independent of the
            // cached presentation.
            return Globals.ThisAddIn.Application.ActiveWindow.View.Slide.Shapes.Count;
        }

        public int ShapesCount(int SlidesIndex)
        {
            // Slide indices in the PowerPoint object model are 1-based, so valid values run from 1
            // to SlidesCount().
            return presentation.Slides[SlidesIndex].Shapes.Count;
        }

        /// <summary>
        /// Both arguments go unused. The result is the number of shapes currently selected in the
        /// active window.
        /// </summary>
        public int ShapeRangeCount(int SlidesIndex, int ShapesIndex)
        {
            return Globals.ThisAddIn.Application.ActiveWindow.Selection.ShapeRange.Count;
        }

        /// <summary>
        /// First compares the shape's Type against five kinds, where SmartArt is recognized this
        /// way only when officeType is "ppt". Any other type falls through to probing, in which
        /// each property access throws when the shape lacks that part, passing control to the next
        /// catch. This method reads ActivePresentation directly, not the cached field.
        /// </summary>
        public string ShapeType(int SlidesIndex, int ShapesIndex)
        {
            if (Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].Type == Microsoft.Office.Core.MsoShapeType.msoChart)
                return "Chart";
            else if (Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].Type == Microsoft.Office.Core.MsoShapeType.msoSmartArt && Globals.ThisAddIn.officeType == "ppt")
                return "SmartArt";
            else if (Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].Type == Microsoft.Office.Core.MsoShapeType.msoTable)
                return "Table";
            else if (Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                return "Group";
            else if (Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].Type == Microsoft.Office.Core.MsoShapeType.msoTextBox)
                return "Text";
            else
            {
                // A probe that succeeds but finds an empty title or a zero count returns "Text" at
                // once, without trying the later probes. For example, a chart whose title text is
                // empty yields "Text".
                try
                {
                    if (Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].Chart.ChartTitle.Text.Length > 0)
                        return "Chart";
                    else
                        return "Text";
                }
                catch (Exception)
                {
                    // Reached once the chart probe has thrown. This is also where a WPS SmartArt
                    // shape, which skipped the type check above, gets recognized.
                    try
                    {
                        if (Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].SmartArt.AllNodes.Count > 0)
                        {
                            return "SmartArt";
                        }
                        else
                            return "Text";
                    }
                    catch (Exception)
                    {
                        try
                        {
                            if (Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].Table.Rows.Count > 0)
                            {
                                return "Table";
                            }
                            else
                                return "Text";
                        }
                        catch (Exception)
                        {
                            try
                            {
                                if (Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].GroupItems.Count > 0)
                                    return "Group";
                                else
                                    return "Text";
                            }
                            catch (Exception)
                            {
                                // Every probe threw, for example on a plain autoshape, so the
                                // shape is handled as ordinary text.
                                return "Text";
                            }
                        }
                    }
                }
            }
        }

        public int SmartArtCount(int SlidesIndex, int ShapesIndex)
        {
            // AllNodes covers nodes at every level of the SmartArt hierarchy, so callers can
            // iterate NodesIndex from 1 to this count with SmartArtText.
            return Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].SmartArt.AllNodes.Count;
        }

        public string SmartArtText(int SlidesIndex, int ShapesIndex, int NodesIndex)
        {
            try
            {
                // Returns null instead of throwing when the node index is out of range or the
                // shape has no SmartArt.
                return Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].SmartArt.AllNodes[NodesIndex].TextFrame2.TextRange.Text;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public int TableRowsCount(int SlidesIndex, int ShapesIndex)
        {
            // Rows and columns give the 1-based bounds for the RowsIndex and ColumnsIndex
            // arguments of TableText and TableFindWord.
            return Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].Table.Rows.Count;
        }

        public int TableColumnsCount(int SlidesIndex, int ShapesIndex)
        {
            return Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].Table.Columns.Count;
        }

        public string TableText(int SlidesIndex, int ShapesIndex, int RowsIndex, int ColumnsIndex)
        {
            try
            {
                // Cell takes row then column. Any failure, such as a shape that is not a table,
                // yields null.
                return Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].Table.Cell(RowsIndex, ColumnsIndex).Shape.TextFrame.TextRange.Text;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public int GroupCount(int SlidesIndex, int ShapesIndex)
        {
            // Reads ActivePresentation, while GroupText reads the cached presentation, so the two
            // agree only while the cache matches the active presentation.
            return Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].GroupItems.Count;
        }

        public string GroupText(int SlidesIndex, int ShapesIndex, int GroupIndex)
        {
            try
            {
                // Returns null if an item has no text frame or the cached presentation is still
                // unset.
                return presentation.Slides[SlidesIndex].Shapes[ShapesIndex].GroupItems[GroupIndex].TextFrame.TextRange.Text;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public string ChartText(int SlidesIndex, int ShapesIndex)
        {
            try
            {
                // Returns null when the shape is not a chart or its title cannot be read.
                return Globals.ThisAddIn.Application.ActivePresentation.Slides[SlidesIndex].Shapes[ShapesIndex].Chart.ChartTitle.Text;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public string ShapeText(int SlidesIndex, int ShapesIndex)
        {
            try
            {
                // Uses the cached presentation. Returns null both for shapes without a text frame
                // and before SlidesCount or SlideIndex has set the cache.
                return presentation.Slides[SlidesIndex].Shapes[ShapesIndex].TextFrame.TextRange.Text;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Always shows the button. A positive num selects the high-speed label and image. Zero or
        /// a negative num selects the low-speed label and the closed-speed image. Each image has a
        /// separate variant when officeType is "wps".
        /// </summary>
        public void HighSpeedWord(int num)
        {
            Globals.Ribbons.Ribbon1.button_highSpeed.Visible = true;
            if (num > 0)
            {
                Globals.Ribbons.Ribbon1.button_highSpeed.Label = Globals.ThisAddIn.Ribbon["button_highSpeed"];
                if (Globals.ThisAddIn.officeType == "wps")
                {
                    Globals.Ribbons.Ribbon1.button_highSpeed.Image = Resources.highspeed_wps;
                }
                else
                {
                    Globals.Ribbons.Ribbon1.button_highSpeed.Image = Resources.highspeed;
                }
            }
            else
            {
                Globals.Ribbons.Ribbon1.button_highSpeed.Label = Globals.ThisAddIn.Ribbon["button_lowSpeed"];
                if (Globals.ThisAddIn.officeType == "wps")
                {
                    Globals.Ribbons.Ribbon1.button_highSpeed.Image = Resources.closespeed_wps;
                }
                else
                {
                    Globals.Ribbons.Ribbon1.button_highSpeed.Image = Resources.closespeed;
                }
            }
        }

        /// <summary>
        /// Same effect as HighSpeedWord with a positive count, without needing one.
        /// </summary>
        public void TeamHighSpeed()
        {
            Globals.Ribbons.Ribbon1.button_highSpeed.Visible = true;
            Globals.Ribbons.Ribbon1.button_highSpeed.Label = Globals.ThisAddIn.Ribbon["button_highSpeed"];
            if (Globals.ThisAddIn.officeType == "wps")
            {
                Globals.Ribbons.Ribbon1.button_highSpeed.Image = Resources.highspeed_wps;
            }
            else
            {
                Globals.Ribbons.Ribbon1.button_highSpeed.Image = Resources.highspeed;
            }
        }


        public void SetZoom(double width,double height)
        {
            Globals.ThisAddIn.SetZoom(width,height);
        }

        public void Login() { Globals.Ribbons.Ribbon1.Login(); }
        public void TeamDic() { Globals.Ribbons.Ribbon1.TeamDic(); }
        public void DicName(string name)
        {
            Globals.Ribbons.Ribbon1.DicName(name);
        }
        public void TeamName(string name) { Globals.Ribbons.Ribbon1.TeamName(name); }


        public void Update()
        {
            Globals.Ribbons.Ribbon1.Update();
        }
        public void NotUpdate()
        {
            Globals.Ribbons.Ribbon1.NotUpdate();
        }

        /// <summary>
        /// Returns whatever string the add-in's NewWeChatLogin produces for the given url.
        /// </summary>
        public string UUID(string url)
        {
            return Globals.ThisAddIn.NewWeChatLogin(url);
        }

        public void CloseWeChat()
        {
            // Disposes the add-in's weChatLogin object, not this class's weChatLogin list.
            Globals.ThisAddIn.weChatLogin.Dispose();
        }
        public void ChangeCheckMode(int index)
        {
            Globals.ThisAddIn.ChangeCheckMode(index);
        }

        public void CloseForm()
        {
            Globals.ThisAddIn.CloseForm();
        }

        public void Setting()
        {
            Globals.ThisAddIn.NewSetting();
        }

        public void Lexicon()
        {
            Globals.ThisAddIn.NewLexicon();
        }

        public void NewPanel(int index)
        {
            Globals.ThisAddIn.NewPanel(index);
        }

        public void ClosePanel()
        {
            Globals.ThisAddIn.ClosePanel();
        }

        public void Notice(string notice,int row)
        {
            Globals.Ribbons.Ribbon1.Notices(notice,row);
        }
        public void Message(string message, int row)
        {
            Globals.Ribbons.Ribbon1.Message(message, row);
        }
        public void RemoveNotice(string notice)
        {
            Globals.Ribbons.Ribbon1.RemoveNotice(notice);
        }

        public void Logout()
        {
            Globals.Ribbons.Ribbon1.Logout();
        }

        public string OfficeType()
        {
            return Globals.ThisAddIn.officeType;
        }

        public void TextFindWord(int index, int SlidesIndex, int ShapesIndex, int WordIndex, string Word)
        {
            // Searches case-sensitively (third argument msoTrue), without whole-word matching,
            // starting from position 0, so the first match anywhere in the text is found.
            TextRange presentation_textRange = presentation.Slides[SlidesIndex].Shapes[ShapesIndex].TextFrame.TextRange.Find(Word, 0, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse);
            // Advances WordIndex times, so WordIndex 0 keeps the first occurrence. Each search
            // starts after the previous Start + Length - 1. For "cat cat cat" with Word "cat":
            // Start 1, then after 3 gives Start 5, then after 7 gives Start 9, so WordIndex 2
            // selects the third.
            for (int i = 0; i < WordIndex; i++)
            {
                // If a search finds nothing, Find returns null and the next iteration's Start
                // access throws a NullReferenceException.
                presentation_textRange = presentation.Slides[SlidesIndex].Shapes[ShapesIndex].TextFrame.TextRange.Find(Word, presentation_textRange.Start + Word.Length - 1, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse);
            }
            // Dictionary.Add throws on a duplicate index, so each index must be unique until
            // ClearTips. A collision in the shape or slide map throws after this range has already
            // been stored.
            textRangeDic.Add(index, presentation_textRange);
            textRangeShape.Add(index, presentation.Slides[SlidesIndex].Shapes[ShapesIndex]);
            textRangeSlide.Add(index, presentation.Slides[SlidesIndex]);
        }

        /// <summary>
        /// Word and WordIndex go unused. The whole chart title is stored, so later selection
        /// targets the title, and replace or delete only drop the entry.
        /// </summary>
        public void ChartFindWord(int index, int SlidesIndex, int ShapesIndex, int WordIndex, string Word)
        {
            textRangeShape.Add(index, presentation.Slides[SlidesIndex].Shapes[ShapesIndex]);
            textRangeSlide.Add(index, presentation.Slides[SlidesIndex]);
            chartDic.Add(index, presentation.Slides[SlidesIndex].Shapes[ShapesIndex].Chart.ChartTitle);
        }

        public void GroupFindWord(int index, int SlidesIndex, int ShapesIndex, int WordIndex, string Word, int GroupShapesIndex)
        {
            // Same occurrence search as TextFindWord, run on one item inside a group.
            TextRange presentation_textRange = presentation.Slides[SlidesIndex].Shapes[ShapesIndex].GroupItems[GroupShapesIndex].TextFrame.TextRange.Find(Word, 0, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse);
            for (int i = 0; i < WordIndex; i++)
            {
                presentation_textRange = presentation.Slides[SlidesIndex].Shapes[ShapesIndex].GroupItems[GroupShapesIndex].TextFrame.TextRange.Find(Word, presentation_textRange.Start + Word.Length - 1, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse);
            }
            textRangeDic.Add(index, presentation_textRange);
            // Stores the whole group shape rather than the item, so SelectShape selects the entire
            // group.
            textRangeShape.Add(index, presentation.Slides[SlidesIndex].Shapes[ShapesIndex]);
            textRangeSlide.Add(index, presentation.Slides[SlidesIndex]);
        }
        public void SmartArtFindWord(int index, int SlidesIndex, int ShapesIndex, int WordIndex, string Word, int SmartArtIndex)
        {
            // SmartArt text is searched through TextFrame2, so the result is stored in
            // textRange2Dic rather than textRangeDic.
            Microsoft.Office.Core.TextRange2 textRange2 = presentation.Slides[SlidesIndex].Shapes[ShapesIndex].SmartArt.AllNodes[SmartArtIndex].TextFrame2.TextRange.Find(Word, 0, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse);
            for (int i = 0; i < WordIndex; i++)
            {
                textRange2 = presentation.Slides[SlidesIndex].Shapes[ShapesIndex].SmartArt.AllNodes[SmartArtIndex].TextFrame2.TextRange.Find(Word, textRange2.Start + Word.Length - 1, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse);
            }
            textRange2Dic.Add(index, textRange2);
            textRangeShape.Add(index, presentation.Slides[SlidesIndex].Shapes[ShapesIndex]);
            textRangeSlide.Add(index, presentation.Slides[SlidesIndex]);
        }

        public void TableFindWord(int index, int SlidesIndex, int ShapesIndex, int WordIndex, string Word, int RowsIndex, int ColumnsIndex)
        {
            // Searches the text of one table cell. The stored shape below is the whole table.
            TextRange presentation_textRange = presentation.Slides[SlidesIndex].Shapes[ShapesIndex].Table.Cell(RowsIndex, ColumnsIndex).Shape.TextFrame.TextRange.Find(Word, 0, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse);

            for (int i = 0; i < WordIndex; i++)
            {
                presentation_textRange = presentation.Slides[SlidesIndex].Shapes[ShapesIndex].Table.Cell(RowsIndex, ColumnsIndex).Shape.TextFrame.TextRange.Find(Word, presentation_textRange.Start + Word.Length - 1, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse);
            }
            textRangeDic.Add(index, presentation_textRange);
            textRangeShape.Add(index, presentation.Slides[SlidesIndex].Shapes[ShapesIndex]);
            textRangeSlide.Add(index, presentation.Slides[SlidesIndex]);
        }
        public void SelectSlide(int index)
        {
            // Throws KeyNotFoundException for an index that no FindWord call has stored or that
            // ClearTips has dropped.
            textRangeSlide[index].Select();
        }
        public void SelectShape(int index)
        {
            // msoTrue replaces the current selection instead of adding to it.
            textRangeShape[index].Select(Microsoft.Office.Core.MsoTriState.msoTrue);
        }
        /// <summary>
        /// Checks the three maps in order. It returns false after selecting a text range, and true
        /// after selecting a chart title or when the index is in none of them, for example after it
        /// was replaced, ignored or deleted.
        /// </summary>
        public bool SelectWord(int index)
        {
            if (textRangeDic.ContainsKey(index))
            {
                textRangeDic[index].Select();
                return false;
            }
            else if(textRange2Dic.ContainsKey(index))
            {
                textRange2Dic[index].Select();
                return false;
            }
            else if(chartDic.ContainsKey(index))
            {
                chartDic[index].Select();
                return true;
            }

            return true;
        }
        public void Limit()
        {
            Globals.ThisAddIn.NewLimit();
        }
        /// <summary>
        /// Writing Text replaces the matched characters in the slide, and removing the entry means
        /// a second call for the same index does nothing. The slide and shape entries stay. An
        /// index of an unknown kind is ignored.
        /// </summary>
        public void ReplaceWord(int index,string Word)
        {
            if (textRangeDic.ContainsKey(index))
            {
                textRangeDic[index].Text = Word;
                textRangeDic.Remove(index);
                return;
            }
            else if (textRange2Dic.ContainsKey(index))
            {
                textRange2Dic[index].Text = Word;
                textRange2Dic.Remove(index);
                return;
            }
            else if (chartDic.ContainsKey(index))
            {
                // Chart titles are only forgotten. Their text is never changed here.
                chartDic.Remove(index);
                return;
            }
        }

        /// <summary>
        /// Drops the stored range without touching the slide, so the occurrence stays as it is and
        /// can no longer be selected by SelectWord.
        /// </summary>
        public void IgnoreWord(int index)
        {
            if (textRangeDic.ContainsKey(index))
            {
                textRangeDic.Remove(index);
                return;
            }
            else if (textRange2Dic.ContainsKey(index))
            {
                textRange2Dic.Remove(index);
                return;
            }
            else if (chartDic.ContainsKey(index))
            {
                chartDic.Remove(index);
                return;
            }
        }

        public void DeleteWord(int index)
        {
            if (textRangeDic.ContainsKey(index))
            {
                // Delete removes the matched characters from the slide before the entry is
                // dropped.
                textRangeDic[index].Delete();
                textRangeDic.Remove(index);
                return;
            }
            else if (textRange2Dic.ContainsKey(index))
            {
                textRange2Dic[index].Delete();
                textRange2Dic.Remove(index);
                return;
            }
            else if (chartDic.ContainsKey(index))
            {
                chartDic.Remove(index);
                return;
            }
        }

        /// <summary>
        /// Throws away every stored range together with its slide and shape references.
        /// </summary>
        public void ClearTips()
        {
            NewTextRangeDic();
        }

        public void DisplayHigh()
        {
            if (textRangeDic != null)
            {
                foreach (int key in textRangeDic.Keys)
                {
                }
                return;
            }
        }
        public void DisplayHighOff()
        {
            if (textRangeDic != null)
            {
                foreach (int key in textRangeDic.Keys)
                {
                }
                return;
            }
        }

        public void ButtonClick(string click)
        {

            // Only the exact string "notclick" disables the five buttons. Any other value,
            // including null, enables them.
            if (click == "notclick")
            {
                Globals.Ribbons.Ribbon1.button_check.Enabled = false;
                Globals.Ribbons.Ribbon1.button_checkPage.Enabled = false;
                Globals.Ribbons.Ribbon1.button_clear.Enabled = false;
                Globals.Ribbons.Ribbon1.button_logout.Enabled = false;
                Globals.Ribbons.Ribbon1.button_login.Enabled = false;
            }
            else
            {
                Globals.Ribbons.Ribbon1.button_check.Enabled = true;
                Globals.Ribbons.Ribbon1.button_checkPage.Enabled = true;
                Globals.Ribbons.Ribbon1.button_clear.Enabled = true;
                Globals.Ribbons.Ribbon1.button_logout.Enabled = true;
                Globals.Ribbons.Ribbon1.button_login.Enabled = true;
            }
        }

        public void Settings(bool DicVisible, bool ContactVisible, bool LinkVisible, String Version, bool WebCheckVisible, int HighSpeedCount,bool SettingsVisible)
        {
            Globals.Ribbons.Ribbon1.group3.Visible = DicVisible;
            Globals.Ribbons.Ribbon1.group4.Visible = ContactVisible;
            Globals.Ribbons.Ribbon1.group8.Visible = WebCheckVisible;
            Globals.Ribbons.Ribbon1.LinkVisible = LinkVisible;
            Globals.Ribbons.Ribbon1.button_settings.Visible = SettingsVisible;
            // The add-in's Version and HighSpeedCount are stored before ResartCustomTaskPane runs,
            // which is called last.
            Globals.ThisAddIn.Version = Version;
            Globals.ThisAddIn.HighSpeedCount = HighSpeedCount;
            Globals.ThisAddIn.ResartCustomTaskPane();
        }

        public void SetRibbon(String data)
        {
            // Exceptions are logged with message and stack trace instead of propagating back to
            // the COM caller.
            try
            {
                Globals.ThisAddIn.SetRibbon(data);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message + "\n" + e.StackTrace);
            }
        }
    }
}
