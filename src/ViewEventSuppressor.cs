/*
 * Sets a view's SuppressEvents to true when built and back to false when disposed, so a using
 * block bounds the suppression.
 */
using System;

namespace ColorBug
{
    public class ViewEventSuppressor : IDisposable
    {
        public ViewEventSuppressor(IViewEventSuppress view)
        {
            _view = view;
            _view.SuppressEvents = true;
        }

        public void Dispose()
        {
            _view.SuppressEvents = false;
        }

        private IViewEventSuppress _view;
    }
}
