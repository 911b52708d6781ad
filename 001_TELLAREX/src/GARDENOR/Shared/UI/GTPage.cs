/*
 * A WPF Page base class that gives derived pages a lazy, depth-first search of the visual tree for
 * elements of a given type.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GARDENOR.Shared.UI;

public class GTPage : Page
{
    protected static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
    {
        // A null root yields an empty sequence rather than throwing.
        if (depObj == null) yield break;

        for (var i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
        {
            var child = VisualTreeHelper.GetChild(depObj, i);
            // A match is yielded before its own children are searched, and matching elements are
            // still searched further, so nested matches also come out in pre-order.
            if (child is T t) yield return t;

            foreach (var childOfChild in FindVisualChildren<T>(child)) yield return childOfChild;
        }
    }
}
