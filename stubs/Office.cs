// Stand-in for the Office core types (Microsoft.Office.Core) that the add-in calls: the enums with the
// values of Office's interop assembly, and SmartArt with its TextRange2. Written from the add-in's
// callers; an in-memory model, no Office behind it.
using System.Collections;
using System.Collections.Generic;
using PowerPointHost;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Only msoTrue and msoFalse exist here; Office's MsoTriState also has msoCTrue,
    /// msoTriStateMixed and msoTriStateToggle.
    /// </summary>
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }

    /// <summary>
    /// Holds only six of Office's shape types, each with Office's numeric value.
    /// </summary>
    public enum MsoShapeType
    {
        msoAutoShape = 1,
        msoChart = 3,
        msoGroup = 6,
        msoTextBox = 17,
        msoTable = 19,
        msoSmartArt = 24
    }

    public enum RibbonControlSize
    {
        RibbonControlSizeRegular = 0,
        RibbonControlSizeLarge = 1
    }

    public class SmartArt
    {
        internal SmartArt(OfficeCollection<SmartArtNode> nodes)
        {
            AllNodes = nodes;
        }

        public OfficeCollection<SmartArtNode> AllNodes { get; }
    }

    public class SmartArtNode
    {
        internal SmartArtNode(TextBody body)
        {
            TextFrame2 = new TextFrame2(body);
        }

        public TextFrame2 TextFrame2 { get; }
    }

    public class TextFrame2
    {
        private readonly TextBody body;

        internal TextFrame2(TextBody body)
        {
            this.body = body;
        }

        public TextRange2 TextRange => new TextRange2(body, 1, body.Text.Length);
    }

    public class TextRange2 : TextSpan
    {
        internal TextRange2(TextBody body, int start, int length) : base(body, start, length)
        {
        }

        public TextRange2 Find(string FindWhat, int After, MsoTriState MatchCase, MsoTriState WholeWords)
        {
            int at = IndexOf(FindWhat, After, MatchCase, WholeWords);
            return at == 0 ? null : new TextRange2(Body, at, FindWhat.Length);
        }
    }
}

namespace PowerPointHost
{
    /// <summary>A 1-based Office collection.</summary>
    public class OfficeCollection<T> : IEnumerable<T>
    {
        internal readonly List<T> Items;

        internal OfficeCollection(List<T> items)
        {
            Items = items;
        }

        public int Count => Items.Count;

        /// <summary>
        /// An index below 1 or past Count throws ArgumentOutOfRangeException here, where an Office
        /// collection raises a COMException.
        /// </summary>
        public T this[int index] => Items[index - 1];

        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();
    }

    /// <summary>The text of one text frame, table cell, group item or SmartArt node.</summary>
    public class TextBody
    {
        internal string Text;
        internal readonly Microsoft.Office.Interop.PowerPoint.Shape Owner;

        internal TextBody(string text, Microsoft.Office.Interop.PowerPoint.Shape owner)
        {
            Text = text;
            Owner = owner;
        }
    }

    /// <summary>Characters Start .. Start + Length - 1 (1-based) of a text body.</summary>
    public abstract class TextSpan
    {
        internal readonly TextBody Body;

        internal TextSpan(TextBody body, int start, int length)
        {
            Body = body;
            Start = start;
            Length = length;
        }

        public int Start { get; }

        public int Length { get; private set; }

        public string Text
        {
            get { return Body.Text.Substring(Start - 1, Length); }
            set
            {
                Body.Text = Body.Text.Remove(Start - 1, Length).Insert(Start - 1, value ?? "");
                Length = (value ?? "").Length;
            }
        }

        public void Select()
        {
            Body.Owner.Slide.Presentation.Window.Selection.Set(Body.Owner.Slide, Body.Owner, Body, Start, Length);
        }

        public void Delete()
        {
            Text = "";
        }

        /// <summary>Searches this span from its character after + 1; gives the 1-based start, 0 when not found.</summary>
        protected int IndexOf(string what, int after, Microsoft.Office.Core.MsoTriState matchCase, Microsoft.Office.Core.MsoTriState wholeWords)
        {
            string text = Text;
            var comparison = matchCase == Microsoft.Office.Core.MsoTriState.msoTrue ? System.StringComparison.Ordinal : System.StringComparison.OrdinalIgnoreCase;
            for (int i = text.IndexOf(what, System.Math.Min(System.Math.Max(after, 0), text.Length), comparison); i >= 0; i = text.IndexOf(what, i + 1, comparison))
            {
                bool whole = (i == 0 || !char.IsLetterOrDigit(text[i - 1])) && (i + what.Length == text.Length || !char.IsLetterOrDigit(text[i + what.Length]));
                if (wholeWords != Microsoft.Office.Core.MsoTriState.msoTrue || whole)
                {
                    return Start + i;
                }
            }
            return 0;
        }
    }
}
