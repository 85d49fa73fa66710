// The host program, in place of PowerPoint: loads the add-in beside it by its [StartupObject(0)] class,
// starts it in VSTO's order, opens the decks named on the command line, shows a "PowerPoint" window with
// the ribbon tab and the active window's visible panes, and runs the commands read from standard input
// (README.md lists them) on the UI thread, so a modal dialog keeps taking commands.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointHost
{
    public class Host : Form, IServiceProvider
    {
        private readonly PowerPoint.Application application;
        private readonly Factory factory;
        private readonly AddInBase addIn;
        private readonly FlowLayoutPanel ribbonPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 120, WrapContents = false, AutoScroll = true };
        private readonly Panel paneArea = new Panel { Dock = DockStyle.Right, AutoSize = true };
        private readonly TextBox slideView = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private readonly Dictionary<string, Action<string[]>> commands;
        private readonly AutoResetEvent ready = new AutoResetEvent(false);
        private volatile bool pending;

        [STAThread]
        public static void Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            Console.InputEncoding = new UTF8Encoding(false);
            System.Windows.Forms.Application.Run(new Host(args.Contains("--wps") ? "WPS Presentation" : "Microsoft PowerPoint", args.Where(a => a != "--wps")));
        }

        public Host(string name, IEnumerable<string> decks)
        {
            Text = "PowerPoint";
            Bounds = Screen.PrimaryScreen.WorkingArea;
            Controls.Add(slideView);
            Controls.Add(paneArea);
            Controls.Add(ribbonPanel);
            commands = new Dictionary<string, Action<string[]>>
            {
                ["open"] = a => application.Open(ReadDeck(a[0]), false),
                ["new"] = a => application.Open(new List<List<Func<Slide, Shape>>> { new List<Func<Slide, Shape>>() }, true),
                ["activate"] = a => application.Activate(application.Presentations[int.Parse(a[0]) - 1]),
                ["select"] = Select,
                ["click"] = a => ((RibbonButton)RibbonControls().Single(c => c.Name == a[0])).PerformClick(),
                ["call"] = a => Call(ActivePaneBridge(), a),
                ["addin"] = a => Call(addIn, a),
                ["width"] = a => ActivePanes().Last().Width = int.Parse(a[0]),
                ["ribbon"] = a => PrintRibbon(),
                ["panes"] = a => PrintPanes(),
                ["slides"] = a => Console.Write(SlidesText()),
                ["selection"] = a => PrintSelection(),
                ["forms"] = a => PrintForms(),
                ["close"] = a => System.Windows.Forms.Application.OpenForms.Cast<Form>().Last(f => f != this).Close(),
                ["quit"] = a => Quit(),
            };

            application = new PowerPoint.Application(name);
            factory = new Factory(application);
            string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "talnovik.dll");
            Assembly assembly = Assembly.LoadFrom(dll);
            Type startup = assembly.GetTypes().Single(t => t.GetCustomAttribute<StartupObjectAttribute>()?.Index == 0);
            addIn = (AddInBase)Activator.CreateInstance(startup, factory, this);
            addIn.Initialize();
            addIn.InitializeDataBindings();
            foreach (Type ribbon in assembly.GetTypes().Where(t => typeof(RibbonBase).IsAssignableFrom(t) && !t.IsAbstract))
            {
                Activator.CreateInstance(ribbon);
            }
            foreach (RibbonBase ribbon in factory.Ribbons)
            {
                ribbon.OnLoad();
            }
            addIn.FinishInitialization();
            foreach (string deck in decks)
            {
                application.Open(ReadDeck(deck), false);
            }
            Render();
            System.Windows.Forms.Application.Idle += (s, e) =>
            {
                if (pending)
                {
                    pending = false;
                    ready.Set();
                }
            };
            Shown += (s, e) => new Thread(ReadCommands) { IsBackground = true }.Start();
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return serviceType == typeof(PowerPoint.Application) ? application : null;
        }

        /// <summary>
        /// Hands each line to the UI thread and reads the next once that thread is idle again: the
        /// command has ended, or it waits in a modal dialog's message loop.
        /// </summary>
        private void ReadCommands()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                string command = line;
                BeginInvoke(new Action(() => Run(command)));
                ready.WaitOne();
            }
            BeginInvoke(new Action(Quit));
        }

        private void Run(string line)
        {
            pending = true;
            RunCommand(line);
        }

        private void RunCommand(string line)
        {
            List<string> words = Split(line);
            if (words.Count == 0)
            {
                return;
            }
            try
            {
                if (!commands.TryGetValue(words[0], out Action<string[]> command))
                {
                    throw new ArgumentException("unknown command " + words[0]);
                }
                command(words.Skip(1).ToArray());
            }
            catch (Exception e)
            {
                e = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Console.WriteLine("! " + e.GetType().Name + ": " + e.Message);
            }
            Render();
        }

        private void Quit()
        {
            addIn.OnShutdown();
            Console.Out.Flush();
            Environment.Exit(0);
        }

        /// <summary>Splits on spaces; a '...' word may hold spaces and double quotes.</summary>
        internal static List<string> Split(string line)
        {
            var words = new List<string>();
            int i = 0;
            while (i < line.Length)
            {
                if (line[i] == ' ')
                {
                    i++;
                    continue;
                }
                int end;
                if (line[i] == '\'')
                {
                    end = line.IndexOf("' ", i + 1, StringComparison.Ordinal);
                    end = end < 0 ? (line.EndsWith("'") && line.Length > i + 1 ? line.Length - 1 : line.Length) : end;
                    words.Add(line.Substring(i + 1, end - i - 1));
                    i = end + 1;
                    continue;
                }
                end = line.IndexOf(' ', i);
                end = end < 0 ? line.Length : end;
                words.Add(line.Substring(i, end - i));
                i = end;
            }
            return words;
        }

        private static List<List<Func<Slide, Shape>>> ReadDeck(string path)
        {
            return JArray.Parse(File.ReadAllText(path)).Select(slide => slide.Select(ShapeMaker).ToList()).ToList();
        }

        private static Func<Slide, Shape> ShapeMaker(JToken token)
        {
            JProperty kind = ((JObject)token).Properties().Single();
            JToken value = kind.Value;
            switch (kind.Name)
            {
                case "text": return slide => Shape.WithText(slide, MsoShapeType.msoTextBox, (string)value);
                case "shape": return slide => Shape.WithText(slide, MsoShapeType.msoAutoShape, (string)value);
                case "table": return slide => Shape.NewTable(slide, value.Select(row => row.Select(cell => (string)cell)));
                case "group": return slide => Shape.NewGroup(slide, value.Select(item => (string)item));
                case "chart": return slide => Shape.NewChart(slide, (string)value);
                case "smartart": return slide => Shape.NewSmartArt(slide, value.Select(node => (string)node));
                default: throw new InvalidDataException("unknown shape kind " + kind.Name);
            }
        }

        private void Select(string[] a)
        {
            Shape shape = application.ActivePresentation.Slides[int.Parse(a[0])].Shapes[int.Parse(a[1])];
            if (a.Length < 4)
            {
                shape.Select();
            }
            else
            {
                new PowerPoint.TextRange(shape.TextFrame.Body, int.Parse(a[2]), int.Parse(a[3])).Select();
            }
        }

        private IEnumerable<CustomTaskPane> ActivePanes()
        {
            return factory.TaskPanes.Where(p => p.Window == null || p.Window == application.ActiveWindow);
        }

        private object ActivePaneBridge()
        {
            CustomTaskPane pane = ActivePanes().LastOrDefault(p => p.Visible) ?? ActivePanes().Last();
            return Descendants(pane.Control).OfType<WebView2>().First().CoreWebView2.HostObjects["bridge"];
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>Calls a public method with the arguments converted to its parameter types, as the page's script does.</summary>
        private static void Call(object target, string[] a)
        {
            MethodInfo method = target.GetType().GetMethods().Single(m => m.Name == a[0] && m.GetParameters().Length == a.Length - 1);
            object[] arguments = method.GetParameters().Select((p, i) => Convert.ChangeType(a[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            object result = method.Invoke(target, arguments);
            Console.WriteLine("= " + (method.ReturnType == typeof(void) ? "(void)" : result == null ? "null" : Convert.ToString(result, CultureInfo.InvariantCulture)));
        }

        private IEnumerable<RibbonControl> RibbonControls()
        {
            return factory.Ribbons.SelectMany(r => r.Tabs).SelectMany(t => t.Groups).SelectMany(g => g.Items)
                .SelectMany(c => new[] { c }.Concat(c is RibbonMenu menu ? menu.Items : Enumerable.Empty<RibbonControl>()));
        }

        private static string Describe(RibbonControl c)
        {
            string size = c.ControlSize == RibbonControlSize.RibbonControlSizeLarge ? "large" : "regular";
            return string.Join(" | ", c.Name, c.Label, c.Visible, c.Enabled, c.Image == null ? "no" : "yes", c.SuperTip, size);
        }

        private void PrintRibbon()
        {
            foreach (RibbonTab tab in factory.Ribbons.SelectMany(r => r.Tabs))
            {
                Console.WriteLine(tab.Name + " | " + tab.Label + " | " + tab.Visible);
                foreach (RibbonGroup group in tab.Groups)
                {
                    Console.WriteLine("  " + group.Name + " | " + group.Label + " | " + group.Visible);
                    foreach (RibbonControl control in group.Items)
                    {
                        Console.WriteLine("    " + Describe(control).Replace("\r\n", "\\n").Replace("\n", "\\n"));
                        foreach (RibbonControl item in (control as RibbonMenu)?.Items ?? new List<RibbonControl>())
                        {
                            Console.WriteLine("      " + Describe(item));
                        }
                    }
                }
            }
        }

        private string WindowNumber(CustomTaskPane pane)
        {
            return pane.Window == null ? "*" : (application.Presentations.IndexOf(pane.Window.Presentation) + 1).ToString();
        }

        private void PrintPanes()
        {
            foreach (CustomTaskPane pane in factory.TaskPanes)
            {
                Console.WriteLine(pane.Title + " | " + pane.Visible + " | " + pane.Width + " | window " + WindowNumber(pane));
            }
        }

        private string SlidesText()
        {
            var text = new StringBuilder();
            foreach (Slide slide in application.ActivePresentation.Slides)
            {
                foreach (Shape shape in slide.Shapes)
                {
                    string at = slide.SlideIndex + "." + (slide.Shapes.Items.IndexOf(shape) + 1) + " ";
                    switch (shape.Type)
                    {
                        case MsoShapeType.msoTable:
                            for (int r = 1; r <= shape.Table.Rows.Count; r++)
                                for (int c = 1; c <= shape.Table.Columns.Count; c++)
                                    text.AppendLine(at + "table(" + r + "," + c + "): " + shape.Table.Cell(r, c).Shape.TextFrame.TextRange.Text);
                            break;
                        case MsoShapeType.msoGroup:
                            for (int i = 1; i <= shape.GroupItems.Count; i++)
                                text.AppendLine(at + "group(" + i + "): " + shape.GroupItems[i].TextFrame.TextRange.Text);
                            break;
                        case MsoShapeType.msoSmartArt:
                            for (int i = 1; i <= shape.SmartArt.AllNodes.Count; i++)
                                text.AppendLine(at + "smartart(" + i + "): " + shape.SmartArt.AllNodes[i].TextFrame2.TextRange.Text);
                            break;
                        case MsoShapeType.msoChart:
                            text.AppendLine(at + "chart: " + shape.Chart.ChartTitle.Text);
                            break;
                        default:
                            text.AppendLine(at + (shape.Type == MsoShapeType.msoTextBox ? "text" : "shape") + ": " + shape.TextFrame.TextRange.Text);
                            break;
                    }
                }
            }
            return text.ToString();
        }

        private void PrintSelection()
        {
            Selection selection = application.ActiveWindow.Selection;
            string shapes = string.Join(",", selection.Shapes.Select(s => s.Slide.Shapes.Items.IndexOf(s) + 1));
            string text = selection.Body == null ? "none" : "\"" + selection.TextRange.Text + "\" at " + selection.Start;
            Console.WriteLine("slide " + selection.Slide?.SlideIndex + " | shapes " + shapes + " | text " + text);
        }

        private void PrintForms()
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms)
            {
                Console.WriteLine(form.GetType().Name + " | " + form.Text);
                foreach (TextBox box in Descendants(form).OfType<TextBox>().Where(b => b.ReadOnly && b != slideView))
                {
                    Console.WriteLine("  " + box.Text.Replace("\r\n", "\\n"));
                }
            }
        }

        /// <summary>Redraws the ribbon, the active window's visible panes and its slides.</summary>
        private void Render()
        {
            foreach (Control old in ribbonPanel.Controls.Cast<Control>().ToList())
            {
                old.Dispose();
            }
            foreach (RibbonTab tab in factory.Ribbons.SelectMany(r => r.Tabs).Where(t => t.Visible))
            {
                ribbonPanel.Controls.Add(new Label { Text = tab.Label, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                foreach (RibbonGroup group in tab.Groups.Where(g => g.Visible))
                {
                    var box = new FlowLayoutPanel { AutoSize = true, BorderStyle = BorderStyle.FixedSingle, WrapContents = false };
                    foreach (RibbonControl control in group.Items.Where(c => c.Visible))
                    {
                        box.Controls.Add(RibbonView(control));
                    }
                    ribbonPanel.Controls.Add(box);
                }
            }
            foreach (Control frame in paneArea.Controls.Cast<Control>().ToList())
            {
                frame.Controls.Remove(frame.Controls.OfType<UserControl>().FirstOrDefault());
                frame.Dispose();
            }
            foreach (CustomTaskPane pane in ActivePanes().Where(p => p.Visible))
            {
                var frame = new Panel { Dock = DockStyle.Right, Width = pane.Width, BorderStyle = BorderStyle.FixedSingle };
                pane.Control.Location = new Point(0, 22);
                pane.Control.Height = Math.Max(ClientSize.Height - ribbonPanel.Height - 30, 100);
                frame.Controls.Add(pane.Control);
                frame.Controls.Add(new Label { Text = pane.Title, Dock = DockStyle.Top, Height = 22 });
                paneArea.Controls.Add(frame);
            }
            slideView.Text = application.ActiveWindow == null ? "" : SlidesText().Replace("\n", Environment.NewLine);
            slideView.Select(0, 0);
        }

        private Control RibbonView(RibbonControl control)
        {
            bool large = control.ControlSize == RibbonControlSize.RibbonControlSizeLarge;
            var button = new Button
            {
                Text = control.Label + (control is RibbonMenu ? " ▾" : ""),
                Enabled = control.Enabled,
                Image = control.Image,
                TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText,
                Size = large ? new Size(90, 90) : new Size(150, 28),
            };
            if (control is RibbonButton ribbonButton)
            {
                button.Click += (s, e) => RunCommand("click " + ribbonButton.Name);
            }
            else if (control is RibbonMenu menu)
            {
                var items = new ContextMenuStrip();
                foreach (RibbonButton item in menu.Items.OfType<RibbonButton>().Where(i => i.Visible))
                {
                    items.Items.Add(item.Label, item.Image, (s, e) => RunCommand("click " + item.Name));
                }
                button.Click += (s, e) => items.Show(button, 0, button.Height);
            }
            return button;
        }
    }
}
