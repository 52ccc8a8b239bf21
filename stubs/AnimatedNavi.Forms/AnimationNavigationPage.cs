// Stand-in for AnimatedNavi.Forms (a page-transition library, not served here): AnimationNavigationPage is
// a plain NavigationPage; the transition itself belongs to the platform renderer, so here a page that
// implements IAnimationPage is told that its transition started and finished when it is pushed or popped.
using Xamarin.Forms;

namespace AnimatedNavi.Forms
{
    /// <summary>A page transition; what it looks like is up to the platform.</summary>
    public interface IPageAnimation
    {
    }

    public interface IAnimationPage
    {
        IPageAnimation PageAnimation { get; set; }

        void OnAnimationStarted(bool isPopAnimation);

        void OnAnimationFinished(bool isPopAnimation);
    }

    public class AnimationNavigationPage : NavigationPage
    {
        public AnimationNavigationPage(Page root) : base(root)
        {
            Pushed += (s, e) => Transition(e.Page, false);
            Popped += (s, e) => Transition(e.Page, true);
        }

        static void Transition(Page page, bool isPop)
        {
            if (page is IAnimationPage animated)
            {
                animated.OnAnimationStarted(isPop);
                animated.OnAnimationFinished(isPop);
            }
        }
    }
}
