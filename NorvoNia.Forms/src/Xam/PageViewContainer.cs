/*
 * View exposing a bindable Content property that holds a Page, bound two-way by default and null
 * at first; it has no layout or rendering of its own.
 */
using System.Linq.Expressions;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class PageViewContainer : View
    {
        public Page Content
        {
            get => (Page)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create<PageViewContainer, Page>(s =>
                s.Content, default(Page), BindingMode.TwoWay);
        public PageViewContainer()
        {
        }
    }
}
