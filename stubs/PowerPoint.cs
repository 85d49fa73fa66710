// Stand-in for PowerPoint's object model (Microsoft.Office.Interop.PowerPoint): an in-memory presentation
// with the members the add-in calls, written from its callers. Collections are 1-based as in PowerPoint;
// an accessor for a part the shape does not have throws, as PowerPoint does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using PowerPointHost;

namespace Microsoft.Office.Interop.PowerPoint
{
    public delegate void EApplication_NewPresentationEventHandler(Presentation Pres);
    public delegate void EApplication_PresentationOpenEventHandler(Presentation Pres);
    public delegate void EApplication_WindowActivateEventHandler(Presentation Pres, DocumentWindow Wn);
    public delegate void EApplication_WindowDeactivateEventHandler(Presentation Pres, DocumentWindow Wn);

    public class Application
    {
        internal readonly List<Presentation> Presentations = new List<Presentation>();

        internal Application(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public DocumentWindow ActiveWindow { get; private set; }

        public Presentation ActivePresentation
        {
            get
            {
                if (ActiveWindow == null)
                {
                    throw new COMException("No presentation is open.");
                }
                return ActiveWindow.Presentation;
            }
        }

        public event EApplication_NewPresentationEventHandler NewPresentation;
        public event EApplication_PresentationOpenEventHandler PresentationOpen;
        public event EApplication_WindowActivateEventHandler WindowActivate;
        public event EApplication_WindowDeactivateEventHandler WindowDeactivate;

        /// <summary>Adds a presentation from its slides' shapes and activates its window.</summary>
        internal void Open(List<List<Func<Slide, Shape>>> deck, bool isNew)
        {
            var presentation = new Presentation(this, deck);
            Presentations.Add(presentation);
            Deactivate();
            if (isNew)
            {
                NewPresentation?.Invoke(presentation);
            }
            else
            {
                PresentationOpen?.Invoke(presentation);
            }
            ActiveWindow = presentation.Window;
            WindowActivate?.Invoke(presentation, ActiveWindow);
        }

        internal void Activate(Presentation presentation)
        {
            if (presentation.Window != ActiveWindow)
            {
                Deactivate();
                ActiveWindow = presentation.Window;
                WindowActivate?.Invoke(presentation, ActiveWindow);
            }
        }

        private void Deactivate()
        {
            if (ActiveWindow != null)
            {
                WindowDeactivate?.Invoke(ActiveWindow.Presentation, ActiveWindow);
            }
        }
    }

    public class Presentation
    {
        internal readonly DocumentWindow Window;

        internal Presentation(Application application, List<List<Func<Slide, Shape>>> deck)
        {
            Application = application;
            Slides = new OfficeCollection<Slide>(new List<Slide>());
            foreach (var shapes in deck)
            {
                var slide = new Slide(this);
                slide.Shapes.Items.AddRange(shapes.Select(make => make(slide)));
                Slides.Items.Add(slide);
            }
            Window = new DocumentWindow(this);
        }

        public Application Application { get; }

        public OfficeCollection<Slide> Slides { get; }
    }

    public class Slide
    {
        internal Slide(Presentation presentation)
        {
            Presentation = presentation;
            Shapes = new OfficeCollection<Shape>(new List<Shape>());
        }

        internal Presentation Presentation { get; }

        public OfficeCollection<Shape> Shapes { get; }

        public int SlideIndex => Presentation.Slides.Items.IndexOf(this) + 1;

        public void Select()
        {
            Presentation.Window.Selection.Set(this, null, null, 0, 0);
        }
    }

    public class Shape
    {
        private TextFrame textFrame;
        private Chart chart;
        private SmartArt smartArt;
        private Table table;
        private OfficeCollection<Shape> groupItems;

        internal Shape(Slide slide, MsoShapeType type)
        {
            Slide = slide;
            Type = type;
        }

        internal Slide Slide { get; }

        public MsoShapeType Type { get; }

        public TextFrame TextFrame => Part(textFrame, "text frame");

        public Chart Chart => Part(chart, "chart");

        public SmartArt SmartArt => Part(smartArt, "SmartArt");

        public Table Table => Part(table, "table");

        public OfficeCollection<Shape> GroupItems => Part(groupItems, "group items");

        public void Select(MsoTriState Replace = MsoTriState.msoTrue)
        {
            Slide.Presentation.Window.Selection.Set(Slide, this, null, 0, 0, Replace == MsoTriState.msoTrue);
        }

        private static T Part<T>(T part, string name) where T : class
        {
            if (part == null)
            {
                throw new COMException("This shape has no " + name + ".");
            }
            return part;
        }

        /// <summary>A shape with its own text (a text box, an autoshape, a table cell or a group item).</summary>
        internal static Shape WithText(Slide slide, MsoShapeType type, string text, Shape owner = null)
        {
            var shape = new Shape(slide, type);
            shape.textFrame = new TextFrame(new TextBody(text, owner ?? shape));
            return shape;
        }

        internal static Shape NewTable(Slide slide, IEnumerable<IEnumerable<string>> rows)
        {
            var shape = new Shape(slide, MsoShapeType.msoTable);
            shape.table = new Table(rows.Select(row => row.Select(text => WithText(slide, MsoShapeType.msoTextBox, text, shape)).ToArray()).ToList());
            return shape;
        }

        internal static Shape NewGroup(Slide slide, IEnumerable<string> items)
        {
            var shape = new Shape(slide, MsoShapeType.msoGroup);
            shape.groupItems = new OfficeCollection<Shape>(items.Select(text => WithText(slide, MsoShapeType.msoTextBox, text, shape)).ToList());
            return shape;
        }

        internal static Shape NewChart(Slide slide, string title)
        {
            var shape = new Shape(slide, MsoShapeType.msoChart);
            shape.chart = new Chart(new ChartTitle(shape, title));
            return shape;
        }

        internal static Shape NewSmartArt(Slide slide, IEnumerable<string> nodes)
        {
            var shape = new Shape(slide, MsoShapeType.msoSmartArt);
            shape.smartArt = new SmartArt(new OfficeCollection<SmartArtNode>(nodes.Select(text => new SmartArtNode(new TextBody(text, shape))).ToList()));
            return shape;
        }
    }

    public class TextFrame
    {
        internal readonly TextBody Body;

        internal TextFrame(TextBody body)
        {
            Body = body;
        }

        public TextRange TextRange => new TextRange(Body, 1, Body.Text.Length);
    }

    public class TextRange : TextSpan
    {
        internal TextRange(TextBody body, int start, int length) : base(body, start, length)
        {
        }

        public TextRange Find(string FindWhat, int After, MsoTriState MatchCase, MsoTriState WholeWords)
        {
            int at = IndexOf(FindWhat, After, MatchCase, WholeWords);
            return at == 0 ? null : new TextRange(Body, at, FindWhat.Length);
        }
    }

    public class Chart
    {
        internal Chart(ChartTitle title)
        {
            ChartTitle = title;
        }

        public ChartTitle ChartTitle { get; }
    }

    public class ChartTitle
    {
        private readonly Shape chart;

        internal ChartTitle(Shape chart, string text)
        {
            this.chart = chart;
            Text = text;
        }

        public string Text { get; set; }

        /// <summary>
        /// Selects the whole chart shape and replaces the selection, where PowerPoint's
        /// ChartTitle.Select selects the title inside the chart.
        /// </summary>
        public void Select()
        {
            chart.Select();
        }
    }

    public class Table
    {
        internal readonly List<Shape[]> Cells;

        internal Table(List<Shape[]> cells)
        {
            Cells = cells;
        }

        public OfficeCollection<Shape[]> Rows => new OfficeCollection<Shape[]>(Cells);

        public OfficeCollection<Shape[]> Columns => new OfficeCollection<Shape[]>(Enumerable.Range(0, Cells.Count == 0 ? 0 : Cells[0].Length).Select(c => Cells.Select(row => row[c]).ToArray()).ToList());

        /// <summary>
        /// A row or column out of range throws ArgumentOutOfRangeException here, where PowerPoint
        /// raises a COMException.
        /// </summary>
        public Cell Cell(int Row, int Column)
        {
            return new Cell(Cells[Row - 1][Column - 1]);
        }
    }

    public class Cell
    {
        internal Cell(Shape shape)
        {
            Shape = shape;
        }

        public Shape Shape { get; }
    }

    public class DocumentWindow
    {
        internal DocumentWindow(Presentation presentation)
        {
            Presentation = presentation;
            Selection = new Selection();
            if (presentation.Slides.Count > 0)
            {
                Selection.Set(presentation.Slides[1], null, null, 0, 0);
            }
        }

        public Presentation Presentation { get; }

        public Selection Selection { get; }

        public View View => new View(Selection.Slide);
    }

    public class View
    {
        internal View(Slide slide)
        {
            Slide = slide;
        }

        public Slide Slide { get; }
    }

    /// <summary>What a window has selected: a slide, its selected shapes, and a text range or none.</summary>
    public class Selection
    {
        internal Slide Slide;
        internal readonly List<Shape> Shapes = new List<Shape>();
        internal TextBody Body;
        internal int Start;
        internal int Length;

        internal void Set(Slide slide, Shape shape, TextBody body, int start, int length, bool replace = true)
        {
            if (replace || slide != Slide)
            {
                Shapes.Clear();
            }
            if (shape != null && !Shapes.Contains(shape))
            {
                Shapes.Add(shape);
            }
            Slide = slide;
            Body = body;
            Start = start;
            Length = length;
        }

        public TextRange TextRange
        {
            get
            {
                if (Body == null)
                {
                    throw new COMException("Nothing appropriate is currently selected.");
                }
                return new TextRange(Body, Start, Length);
            }
        }

        public SlideRange SlideRange => new SlideRange(Slide.SlideIndex);

        /// <summary>
        /// Gives only a count, 0 when no shape is selected, where PowerPoint's Selection.ShapeRange
        /// holds the shapes themselves and raises a COMException when none is selected.
        /// </summary>
        public ShapeRange ShapeRange => new ShapeRange(Shapes.Count);
    }

    public class SlideRange
    {
        internal SlideRange(int index)
        {
            SlideIndex = index;
        }

        public int SlideIndex { get; }
    }

    public class ShapeRange
    {
        internal ShapeRange(int count)
        {
            Count = count;
        }

        public int Count { get; }
    }
}
