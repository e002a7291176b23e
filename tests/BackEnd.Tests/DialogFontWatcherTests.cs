/*
 * Checks DialogFontWatcher through what it visibly does. A user-preference change copies the
 * designer's DialogFont style onto a sited form. Nothing changes when the form has no site, no
 * IUIService, or a style that is not a Font. Dispose raises Disposed. Forms are sited by adding
 * them to DesignerHost, whose GetService returns the mocked IUIService that UIService builds.
 * RaisePreferenceChange then creates a watcher and calls its private handler directly, since no
 * system preference event fires in a test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using FontSync;
using Microsoft.Win32;
using Moq;
using Xunit;

namespace BackEnd.Tests
{
    public class DialogFontWatcherTests
    {
        [Fact]
        public void PreferenceChangeGivesTheFormTheDialogFont()
        {
            Font font = new Font("Tahoma", 11);
            using (DesignerHost host = new DesignerHost(UIService(font)))
            {
                Form form = new Form();
                host.Add(form);
                RaisePreferenceChange(form);
                // Same, not Equal: the watcher must assign the exact Font object taken from the
                // Styles table.
                Assert.Same(font, form.Font);
            }
        }

        [Fact]
        public void FontStaysWithoutSiteServiceOrFontStyle()
        {
            // Null covers a site with no IUIService, and the string shows that a DialogFont entry
            // that is not a Font is ignored.
            foreach (IUIService uiService in new IUIService[] { null, UIService("Tahoma") })
            {
                using (DesignerHost host = new DesignerHost(uiService))
                {
                    Form form = new Form();
                    // Raised once before siting, when the form has no site to ask for services.
                    RaisePreferenceChange(form);
                    host.Add(form);
                    RaisePreferenceChange(form);
                    Assert.Same(Control.DefaultFont, form.Font);
                }
            }
        }

        [Fact]
        public void DisposeRaisesDisposedOnceToCurrentSubscribers()
        {
            using (Form form = new Form())
            {
                DialogFontWatcher watcher = new DialogFontWatcher(form);
                List<object> senders = new List<object>();
                EventHandler removed = (sender, e) => senders.Add("removed");
                watcher.Disposed += (sender, e) => senders.Add(sender);
                watcher.Disposed += removed;
                watcher.Disposed += (sender, e) => senders.Add(sender);
                // A handler removed before Dispose must not run, and each of the two remaining
                // handlers records the watcher as sender.
                watcher.Disposed -= removed;
                watcher.Dispose();
                Assert.Equal(new object[] { watcher, watcher }, senders);
            }
        }

        private static IUIService UIService(object dialogFont)
        {
            Mock<IUIService> uiService = new Mock<IUIService>();
            uiService.Setup(service => service.Styles).Returns(new Hashtable { { "DialogFont", dialogFont } });
            return uiService.Object;
        }

        private static void RaisePreferenceChange(Form form)
        {
            using (DialogFontWatcher watcher = new DialogFontWatcher(form))
            {
                // The handler is non-public, so reflection calls it with a null sender and Window
                // category arguments; the using block then disposes the watcher.
                typeof(DialogFontWatcher).GetMethod("OnUserPreferenceChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(watcher, new object[] { null, new UserPreferenceChangedEventArgs(UserPreferenceCategory.Window) });
            }
        }

        // Stand-in for the designer host that sites a form and offers its services.
        private sealed class DesignerHost : Container
        {
            private readonly IUIService uiService;

            public DesignerHost(IUIService uiService)
            {
                this.uiService = uiService;
            }

            protected override object GetService(Type service)
            {
                return service == typeof(IUIService) ? this.uiService : base.GetService(service);
            }
        }
    }
}
