// Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.Office.Tools.Ribbon and the
// StartupObject attribute): the members the add-in's designer files and code call, written from those
// callers. The host program drives it in VSTO's start order. A task pane belongs to the document window
// active when it was added (WPS keeps one set of panes for every window).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index)
        {
            Index = index;
        }

        public int Index { get; }
    }
}

namespace Microsoft.Office.Tools
{
    public class AddInBase
    {
        private readonly IServiceProvider serviceProvider;

        /// <summary>
        /// Only the service provider is kept; the factory, cookie and identifier are ignored, where
        /// VSTO's AddInBase uses them to reach its host.
        /// </summary>
        public AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        /// <summary>No document-level data cache in an add-in: always null.</summary>
        protected ICachedDataHost DataHost => null;

        protected internal virtual void Initialize()
        {
        }

        protected internal virtual void InitializeDataBindings()
        {
        }

        protected internal virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected internal virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected T GetHostItem<T>(Type type, string primaryCookie)
        {
            return (T)serviceProvider.GetService(type);
        }

        protected void BeginInit()
        {
        }

        protected void EndInit()
        {
        }
    }

    public interface ICachedDataHost
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }

    public class Factory
    {
        private readonly Microsoft.Office.Interop.PowerPoint.Application application;
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        internal Factory(Microsoft.Office.Interop.PowerPoint.Application application)
        {
            this.application = application;
        }

        internal CustomTaskPaneCollection TaskPanes { get; private set; }

        internal List<RibbonBase> Ribbons => ribbonFactory.Ribbons;

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(object host, object hostItem, string primaryCookie, string identifier, object containerComponent)
        {
            TaskPanes = new CustomTaskPaneCollection(application);
            return TaskPanes;
        }

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }
    }

    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>, IDisposable
    {
        private readonly Microsoft.Office.Interop.PowerPoint.Application application;
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        internal CustomTaskPaneCollection(Microsoft.Office.Interop.PowerPoint.Application application)
        {
            this.application = application;
        }

        public CustomTaskPane Add(UserControl control, string title)
        {
            var window = application.Name.Contains("WPS") ? null : application.ActiveWindow;
            var pane = new CustomTaskPane(control, title, window);
            panes.Add(pane);
            return pane;
        }

        public void Remove(CustomTaskPane customTaskPane)
        {
            panes.Remove(customTaskPane);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Dispose()
        {
            foreach (var pane in panes)
            {
                pane.Dispose();
            }
            panes.Clear();
        }

        public IEnumerator<CustomTaskPane> GetEnumerator() => panes.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CustomTaskPane : IDisposable
    {
        internal CustomTaskPane(UserControl control, string title, DocumentWindow window)
        {
            Control = control;
            Title = title;
            Window = window;
        }

        public UserControl Control { get; }

        public string Title { get; }

        /// <summary>The document window the pane belongs to; null where one pane serves every window.</summary>
        public DocumentWindow Window { get; }

        /// <summary>
        /// Only stores the flag, where VSTO's CustomTaskPane shows or hides the pane and raises
        /// VisibleChanged, an event this stub lacks.
        /// </summary>
        public bool Visible { get; set; }

        public int Width
        {
            get { return Control.Width; }
            set { Control.Width = value; }
        }

        public void Dispose()
        {
            Control.Dispose();
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    /// <summary>
    /// Carries nothing here, where VSTO's RibbonControlEventArgs gives the Control that raised the
    /// event.
    /// </summary>
    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class RibbonFactory
    {
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() => new RibbonTab();

        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();

        public RibbonButton CreateRibbonButton() => new RibbonButton();

        public RibbonMenu CreateRibbonMenu() => new RibbonMenu();
    }

    public class RibbonBase : Component
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }

        public string Name { get; set; }

        public string RibbonType { get; set; }

        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public event RibbonUIEventHandler Load;

        internal void OnLoad()
        {
            Load?.Invoke(this, new RibbonUIEventArgs());
        }

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        public RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        public T GetRibbon<T>() where T : RibbonBase
        {
            return factory.Ribbons.OfType<T>().FirstOrDefault();
        }
    }

    /// <summary>What tabs, groups and controls share.</summary>
    public abstract class RibbonComponent
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public bool Visible { get; set; } = true;

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class RibbonTab : RibbonComponent
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public abstract class RibbonControl : RibbonComponent
    {
        public bool Enabled { get; set; } = true;

        public Image Image { get; set; }

        public bool ShowImage { get; set; }

        public string SuperTip { get; set; }

        public RibbonControlSize ControlSize { get; set; } = RibbonControlSize.RibbonControlSizeRegular;
    }

    public class RibbonButton : RibbonControl
    {
        public event RibbonControlEventHandler Click;

        internal void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonMenu : RibbonControl
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }
}
