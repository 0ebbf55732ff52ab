using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using FenraVex.App.ViewModels;

namespace FenraVex.App.Views;

/// <summary>
/// The Plugins section: installed plugin rows plus an inline zip install panel.
/// The panel doubles as a drop target — files dragged anywhere over the page
/// land their paths in the zip box.
/// </summary>
public partial class PluginsSectionView : UserControl
{
    private const string DragOverClass = "dragOver";

    public PluginsSectionView()
    {
        InitializeComponent(loadXaml: true);

        // Handled at the UserControl root, so drops anywhere on the page
        // route through here.
        AddHandler(DragDrop.DragOverEvent, OnDragOver, RoutingStrategies.Direct | RoutingStrategies.Bubble);
        AddHandler(DragDrop.DragLeaveEvent, OnDragLeave, RoutingStrategies.Direct | RoutingStrategies.Bubble);
        AddHandler(DragDrop.DropEvent, OnDrop, RoutingStrategies.Direct | RoutingStrategies.Bubble);
    }

    private void OnDragOver(object? sender, DragEventArgs e)
    {
        if (e.DataTransfer?.Contains(DataFormat.File) != true)
            return;

        e.DragEffects = DragDropEffects.Copy;
        SetDragOver(true);
        e.Handled = true;
    }

    private void OnDragLeave(object? sender, RoutedEventArgs e) => SetDragOver(false);

    private void OnDrop(object? sender, DragEventArgs e)
    {
        SetDragOver(false);

        if (DataContext is not PluginsSectionViewModel vm)
            return;

        e.Handled = vm.AcceptDroppedFiles(LocalPaths(e.DataTransfer));
    }

    private void SetDragOver(bool on)
    {
        if (DropZone is null) return;
        if (on)
        {
            if (!DropZone.Classes.Contains(DragOverClass))
                DropZone.Classes.Add(DragOverClass);
        }
        else
        {
            DropZone.Classes.Remove(DragOverClass);
        }
    }

    /// <summary>
    /// Local file paths of a drag payload — non-file items (web URLs,
    /// dnd text, …) are skipped.
    /// </summary>
    private static IReadOnlyList<string> LocalPaths(IDataTransfer? data)
    {
        var paths = new List<string>();
        if (data == null)
            return paths;

        IEnumerable<IStorageItem>? items;
        try { items = data.TryGetFiles(); }
        catch (Exception) { return paths; }

        if (items is null)
            return paths;

        foreach (var item in items)
        {
            if (item is IStorageFile)
            {
                var path = item.TryGetLocalPath();
                if (!string.IsNullOrEmpty(path))
                    paths.Add(path);
            }
        }
        return paths;
    }
}
