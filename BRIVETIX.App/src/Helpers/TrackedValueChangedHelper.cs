/*
 * Hooks a dependency-property value-changed handler to an element through its property descriptor
 * only while the element is loaded: the handler is added at once, removed on Unloaded and added
 * again on the next Loaded, so the descriptor's table lets go of controls that leave the tree.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace BRIVETIX.App.Helpers;

internal static class TrackedValueChangedHelper
{
    /// <summary>A null descriptor hooks nothing.</summary>
    public static void Add(DependencyPropertyDescriptor? descriptor, FrameworkElement element, EventHandler handler)
    {
        if (descriptor is null)
        {
            return;
        }

        descriptor.AddValueChanged(element, handler);
        var attached = true;
        element.Loaded += (_, _) =>
        {
            if (!attached)
            {
                descriptor.AddValueChanged(element, handler);
                attached = true;
            }
        };
        element.Unloaded += (_, _) =>
        {
            if (attached)
            {
                descriptor.RemoveValueChanged(element, handler);
                attached = false;
            }
        };
    }
}
