/*
 * Provides shared XAML helpers: a walk up the logical Parent chain to find an enclosing Frame, and
 * slide transitions for Frame navigation.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using System;

namespace SyriDex.Helpers
{
    public static class XamlControlsHelper
    {
        /// <summary>
        /// Only ancestors are checked, never the element itself. Returns the nearest Frame, or the
        /// outermost one when findRootFrame is true. Returns null if no Frame is found or the walk
        /// throws.
        /// </summary>
        public static Frame GetParentFrame(FrameworkElement? frameworkElement, bool findRootFrame = false)
        {
            Frame parent = null;
            try
            {
                while (frameworkElement != null)
                {
                    Frame frame = frameworkElement.Parent as Frame;
                    if (frame != null)
                    {
                        parent = frame;
                        // In root mode the walk continues past each Frame it finds, so the last
                        // Frame seen is the outermost one.
                        if (findRootFrame is false)
                        {
                            break;
                        }
                    }
                    // The walk stops when the Parent is not a FrameworkElement. A Frame is itself
                    // a FrameworkElement, so the walk can continue through it.
                    frameworkElement = frameworkElement.Parent as FrameworkElement;
                }
            }
            catch (TypeLoadException exception)
            {
                Logger.Instance.Error(exception);
            }
            catch (Exception exception)
            {
                Logger.Instance.Error(exception);
            }

            return parent;
        }

        /// <summary>
        /// Each read returns a new transition object, so callers never share one instance.
        /// </summary>
        public static NavigationTransitionInfo DefaultSlideFromRightTransition
        {
            get { return new SlideNavigationTransitionInfo { Effect = SlideNavigationTransitionEffect.FromRight }; }
        }
        public static NavigationTransitionInfo DefaultSlideFromLeftTransition
        {
            get { return new SlideNavigationTransitionInfo { Effect = SlideNavigationTransitionEffect.FromLeft }; }
        }
    }
}
