/*
 * Keeps a form's font matched to the designer's dialog font. The constructor subscribes to system
 * preference changes, and each change asks the form's site for an IUIService and copies its
 * "DialogFont" style onto the form. Dispose unsubscribes from the static SystemEvents event and
 * then raises Disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.Win32;

namespace FontSync
{
	internal sealed class DialogFontWatcher : IComponent, IDisposable
	{
		private EventHandler disposedHandler;

		private Form form;

		public DialogFontWatcher(Form form)
		{
			this.form = form;
			SystemEvents.UserPreferenceChanged += this.OnUserPreferenceChanged;
		}

		public ISite Site
		{
			get
			{
				return this.form.Site;
			}
			// Assignments are ignored, so Site always returns the form's current site.
			set
			{
			}
		}

		public event EventHandler Disposed
		{
			add
			{
				EventHandler current = this.disposedHandler;
				EventHandler previous;
				// Compare-and-swap loop: if another thread changed the handler after it was read,
				// the exchange returns that newer value and the combine is retried on it.
				do
				{
					previous = current;
					EventHandler updated = (EventHandler)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref this.disposedHandler, updated, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler current = this.disposedHandler;
				EventHandler previous;
				do
				{
					previous = current;
					EventHandler updated = (EventHandler)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref this.disposedHandler, updated, previous);
				}
				while (current != previous);
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
		{
			IUIService uiService;
			if (this.form.Site != null)
			{
				uiService = this.form.Site.GetService(typeof(IUIService)) as IUIService;
			}
			else
			{
				uiService = null;
			}
			Font font;
			// Without a site, a UI service or a Font under "DialogFont", the form keeps its font.
			if (uiService == null || (font = uiService.Styles["DialogFont"] as Font) == null)
			{
				return;
			}
			this.form.Font = font;
		}

		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				SystemEvents.UserPreferenceChanged -= this.OnUserPreferenceChanged;
				if (this.disposedHandler != null)
				{
					this.disposedHandler(this, EventArgs.Empty);
				}
			}
		}
	}
}
