/*
 * Finds the view of a section view model by name: FenraVex.App.ViewModels.XViewModel is shown by
 * FenraVex.App.Views.XView.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using FenraVex.App.ViewModels;

namespace FenraVex.App
{
    public sealed class ViewLocator : IDataTemplate
    {
        public Control Build(object data)
        {
            string name = data.GetType().FullName.Replace(".ViewModels.", ".Views.").Replace("ViewModel", "View");
            Type type = Type.GetType(name);
            return type != null ? (Control)Activator.CreateInstance(type) : new TextBlock { Text = "No view for " + name };
        }

        public bool Match(object data) => data is SectionViewModel;
    }
}
