#pragma warning disable 1591

using System.Linq;
using System.Reflection;

namespace RalteLor.Mobile.Views
{ 
	
	
	public partial class App : global::Xamarin.Forms.Application
	{
        private partial class DoubleTextCellTemplate
        {
            internal object LoadDataTemplate()
            {
                global::Xamarin.Forms.Xaml.BindingExtension @__Binding12;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Binding12 = new global::Xamarin.Forms.Xaml.BindingExtension()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 329, 32);
                global::Xamarin.Forms.Image @__Image3;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Image3 = new global::Xamarin.Forms.Image()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 329, 26);
                global::Xamarin.Forms.Xaml.BindingExtension @__Binding13;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Binding13 = new global::Xamarin.Forms.Xaml.BindingExtension()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 330, 32);
                global::Xamarin.Forms.Label @__Label6;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Label6 = new global::Xamarin.Forms.Label()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 330, 26);
                global::Xamarin.Forms.Xaml.BindingExtension @__Binding14;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Binding14 = new global::Xamarin.Forms.Xaml.BindingExtension()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 331, 32);
                global::Xamarin.Forms.Xaml.StaticResourceExtension @__StaticResource15;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__StaticResource15 = new global::Xamarin.Forms.Xaml.StaticResourceExtension()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 332, 32);
                global::Xamarin.Forms.Label @__Label10;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Label10 = new global::Xamarin.Forms.Label()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 331, 26);
                global::Xamarin.Forms.StackLayout @__StackLayout18;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__StackLayout18 = new global::Xamarin.Forms.StackLayout()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 328, 22);
                global::Xamarin.Forms.ViewCell @__ViewCell11;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__ViewCell11 = new global::Xamarin.Forms.ViewCell()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 327, 18);
                global::Xamarin.Forms.Internals.NameScope __namescope11 = new global::Xamarin.Forms.Internals.NameScope();
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(@__ViewCell11, __namescope11);
                __StackLayout18.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Horizontal);
                __StackLayout18.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 16d);
                __StackLayout18.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 80d);
                __StackLayout18.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(16, 0, 16, 0));
                @__Binding12.Path = "IconSrc";
                global::Xamarin.Forms.BindingBase _Binding12 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)@__Binding12).ProvideValue(null);
                @__Image3.SetBinding(global::Xamarin.Forms.Image.SourceProperty, _Binding12);
                @__Image3.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                __StackLayout18.Children.Add(@__Image3);
                @__Binding13.Path = "Title";
                global::Xamarin.Forms.BindingBase _Binding13 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)@__Binding13).ProvideValue(null);
                @__Label6.SetBinding(global::Xamarin.Forms.Label.TextProperty, _Binding13);
                @__Label6.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                @__Label6.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                __StackLayout18.Children.Add(@__Label6);
                @__Binding14.Path = "SubTitle";
                global::Xamarin.Forms.BindingBase _Binding14 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)@__Binding14).ProvideValue(null);
                @__Label10.SetBinding(global::Xamarin.Forms.Label.TextProperty, _Binding14);
                @__Label10.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.End);
                @__Label10.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                @__StaticResource15.Key = "BrownishGray";
                var __valueProvider19 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                var __resourcesTargetProvider19 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object[]
				{
					@__Label10,
					__StackLayout18,
					@__ViewCell11
				}.Concat(parentValues).ToArray(), global::Xamarin.Forms.Label.TextColorProperty, __namescope11);
                object _ResourceTarget19 = __resourcesTargetProvider19;
                __valueProvider19.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget),  __resourcesTargetProvider19);
                __valueProvider19.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), _ResourceTarget19);
                var __namespaceResolver19 = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                __namespaceResolver19.Add(@"", @"http://xamarin.com/schemas/2014/forms");
                __namespaceResolver19.Add(@"x", @"http://schemas.microsoft.com/winfx/2009/xaml");
                __namespaceResolver19.Add(@"d", @"http://xamarin.com/schemas/2014/forms/design");
                __namespaceResolver19.Add(@"mc", @"http://schemas.openxmlformats.org/markup-compatibility/2006");
                __namespaceResolver19.Add(@"viewhelpers", @"using:RalteLor.Mobile.ViewHelpers");
                __namespaceResolver19.Add(@"ios", @"clr-namespace:Xamarin.Forms.PlatformConfiguration.iOSSpecific;assembly=Xamarin.Forms.Core");
                __namespaceResolver19.Add(@"syncfusion", "clr-namespace:Syncfusion.XForms.Buttons;assembly=Syncfusion.Buttons.XForms");
                var __typeResolver19 = new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(__namespaceResolver19, typeof(global::RalteLor.Mobile.Views.App).GetTypeInfo().Assembly);
                __valueProvider19.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), __typeResolver19);
                __valueProvider19.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(332, 32)));
                object __value19 = ((global::Xamarin.Forms.Xaml.IMarkupExtension)__StaticResource15).ProvideValue(__valueProvider19);
                // TextColor="{StaticResource BrownishGray}"
                @__Label10.TextColor = (global::Xamarin.Forms.Color)__value19;
                @__Label10.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("End"));
                __StackLayout18.Children.Add(@__Label10);
                @__ViewCell11.View = __StackLayout18;
                return @__ViewCell11;
            }
        }

        private class DoubleRowTextWithColorCellTemplate
        {
            internal object[] parentValues;

            internal App root;

            internal object LoadDataTemplate()
            {
                global::Xamarin.Forms.Xaml.BindingExtension @__Binding15;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Binding15 = new global::Xamarin.Forms.Xaml.BindingExtension()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 339, 34);
                global::Xamarin.Forms.Xaml.BindingExtension @__Binding16;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Binding16 = new global::Xamarin.Forms.Xaml.BindingExtension()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 340, 32);
                global::Xamarin.Forms.Image @__Image4;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Image4 = new global::Xamarin.Forms.Image()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 340, 26);
                global::Xamarin.Forms.Xaml.BindingExtension @__Binding17;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Binding17 = new global::Xamarin.Forms.Xaml.BindingExtension()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 342, 36);
                global::Xamarin.Forms.Label @__Label7;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Label7 = new global::Xamarin.Forms.Label()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 342, 30);
                global::Xamarin.Forms.Xaml.BindingExtension @__Binding18;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Binding18 = new global::Xamarin.Forms.Xaml.BindingExtension()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 343, 36);
                global::Xamarin.Forms.Xaml.StaticResourceExtension @__StaticResource19;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__StaticResource19 = new global::Xamarin.Forms.Xaml.StaticResourceExtension()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 343, 62);
                global::Xamarin.Forms.Label @__Label8;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Label8 = new global::Xamarin.Forms.Label()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 343, 30);
                global::Xamarin.Forms.StackLayout @__StackLayout20;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__StackLayout20 = new global::Xamarin.Forms.StackLayout()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 341, 26);
                global::Xamarin.Forms.StackLayout @__StackLayout21;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__StackLayout21 = new global::Xamarin.Forms.StackLayout()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 339, 22);
                global::Xamarin.Forms.ViewCell @__ViewCell12;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__ViewCell12 = new global::Xamarin.Forms.ViewCell()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 338, 18);
                global::Xamarin.Forms.Internals.NameScope __namescope12 = new global::Xamarin.Forms.Internals.NameScope();
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(@__ViewCell12, __namescope12);
                @__Binding15.Path = "BackgroundColor";
                global::Xamarin.Forms.BindingBase _Binding15 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)@__Binding15).ProvideValue(null);
                @__StackLayout21.SetBinding(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, _Binding15);
                @__StackLayout21.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Horizontal);
                @__StackLayout21.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 16d);
                @__StackLayout21.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 80d);
                @__StackLayout21.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(16, 0, 16, 0));
                @__Binding16.Path = "IconSrc";
                global::Xamarin.Forms.BindingBase _Binding16 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)@__Binding16).ProvideValue(null);
                @__Image4.SetBinding(global::Xamarin.Forms.Image.SourceProperty, _Binding16);
                @__Image4.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                __StackLayout21.Children.Add(@__Image4);
                @__StackLayout20.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Vertical);
                @__StackLayout20.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                @__Binding17.Path = "Title";
                global::Xamarin.Forms.BindingBase _Binding17 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)@__Binding17).ProvideValue(null);
                @__Label7.SetBinding(global::Xamarin.Forms.Label.TextProperty, _Binding17);
                @__Binding18.Path = "SubTitle";
                global::Xamarin.Forms.BindingBase _Binding18 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)@__Binding18).ProvideValue(null);
                @__Label8.SetBinding(global::Xamarin.Forms.Label.TextProperty, _Binding18);
                @__StaticResource19.Key = "BrownishGray";
                var __valueProvider20 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                var __resourcesTargetProvider20 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object[]
                {
                    @__Label8,
                    __StackLayout20,
                    @__StackLayout21,
                    @__ViewCell12
                }.Concat(parentValues).ToArray(), global::Xamarin.Forms.Label.TextColorProperty, __namescope12);
                object _ResourceTarget20 = __resourcesTargetProvider20;
                __valueProvider20.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), __resourcesTargetProvider20);
                __valueProvider20.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), _ResourceTarget20);
                var __namespaceResolver20 = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                __namespaceResolver20.Add(@"", @"http://xamarin.com/schemas/2014/forms");
                __namespaceResolver20.Add(@"x", @"http://schemas.microsoft.com/winfx/2009/xaml");
                __namespaceResolver20.Add(@"d", @"http://xamarin.com/schemas/2014/forms/design");
                __namespaceResolver20.Add(@"mc", @"http://schemas.openxmlformats.org/markup-compatibility/2006");
                __namespaceResolver20.Add(@"viewhelpers", @"using:RalteLor.Mobile.ViewHelpers");
                __namespaceResolver20.Add(@"ios", @"clr-namespace:Xamarin.Forms.PlatformConfiguration.iOSSpecific;assembly=Xamarin.Forms.Core");
                __namespaceResolver20.Add(@"syncfusion", "clr-namespace:Syncfusion.XForms.Buttons;assembly=Syncfusion.Buttons.XForms");
                var __typeResolver20 = new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(__namespaceResolver20, typeof(global::RalteLor.Mobile.Views.App).GetTypeInfo().Assembly);
                __valueProvider20.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), __typeResolver20);
                __valueProvider20.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(343, 62)));
                object __value20 = ((global::Xamarin.Forms.Xaml.IMarkupExtension)__StaticResource19).ProvideValue(__valueProvider20);
                // TextColor="{StaticResource BrownishGray}"
                @__Label8.TextColor = (global::Xamarin.Forms.Color)__value20;
                global::Xamarin.Forms.Label fontSizeTarget = @__Label8;
                var __BP20 = global::Xamarin.Forms.Label.FontSizeProperty; var __IEC20 = new global::Xamarin.Forms.FontSizeConverter();  var __TC20 = "13";
                // FontSize="13"
                var __valueProvider21 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                var __resourcesTargetProvider21 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object[]
                {
                    @__Label8,
                    __StackLayout20,
                    __StackLayout21,
                    @__ViewCell12
                }.Concat(parentValues).ToArray(), global::Xamarin.Forms.Label.FontSizeProperty, __namescope12);
                object _ResourceTarget21 = __resourcesTargetProvider21;
                __valueProvider21.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget),  __resourcesTargetProvider21);
                __valueProvider21.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), _ResourceTarget21);
                var __namespaceResolver21 = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                __namespaceResolver21.Add(@"", @"http://xamarin.com/schemas/2014/forms");
                __namespaceResolver21.Add(@"x", @"http://schemas.microsoft.com/winfx/2009/xaml");
                __namespaceResolver21.Add(@"d", @"http://xamarin.com/schemas/2014/forms/design");
                __namespaceResolver21.Add(@"mc", @"http://schemas.openxmlformats.org/markup-compatibility/2006");
                __namespaceResolver21.Add(@"viewhelpers", @"using:RalteLor.Mobile.ViewHelpers");
                __namespaceResolver21.Add(@"ios", @"clr-namespace:Xamarin.Forms.PlatformConfiguration.iOSSpecific;assembly=Xamarin.Forms.Core");
                __namespaceResolver21.Add(@"syncfusion", "clr-namespace:Syncfusion.XForms.Buttons;assembly=Syncfusion.Buttons.XForms");
                var __typeResolver21 = new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(__namespaceResolver21, typeof(global::RalteLor.Mobile.Views.App).GetTypeInfo().Assembly);
                __valueProvider21.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), __typeResolver21);
                __valueProvider21.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(343, 104)));
                fontSizeTarget.SetValue(__BP20, ((global::Xamarin.Forms.IExtendedTypeConverter)__IEC20).ConvertFromInvariantString(__TC20, __valueProvider21));
                @__StackLayout20.Children.Add(@__Label7);
                @__StackLayout20.Children.Add(@__Label8);
                @__StackLayout21.Children.Add(@__StackLayout20);
                @__ViewCell12.View = @__StackLayout21;
                return @__ViewCell12;
            }
        }

        private class RowCellTemplate
        {
            internal object[] parentValues;

            internal App root;

            internal object LoadDataTemplate()
            {
                global::Xamarin.Forms.Xaml.BindingExtension @__Binding20;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Binding20 = new global::Xamarin.Forms.Xaml.BindingExtension()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 351, 28);
                global::Xamarin.Forms.Label @__Label11;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__Label11 = new global::Xamarin.Forms.Label()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 351, 22);
                global::Xamarin.Forms.ViewCell @__ViewCell13;
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(@__ViewCell13 = new global::Xamarin.Forms.ViewCell()
                , new global::System.Uri("Views/App.xaml;assembly=RalteLor.Mobile", global::System.UriKind.RelativeOrAbsolute), 350, 18);
                global::Xamarin.Forms.Internals.NameScope __namescope13 = new global::Xamarin.Forms.Internals.NameScope();
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(@__ViewCell13, __namescope13);
                // Path="Title"
                @__Binding20.Path = "Title";
                global::Xamarin.Forms.BindingBase _Binding20 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)@__Binding20).ProvideValue(null);
                @__Label11.SetBinding(global::Xamarin.Forms.Label.TextProperty, _Binding20);
                // Margin="56,0,0,0"
                @__Label11.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(56, 0, 0, 0));
                // HeightRequest="80"
                @__Label11.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 80d);
                // VerticalTextAlignment="Center"
                @__Label11.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                @__ViewCell13.View = @__Label11;
                return @__ViewCell13;
            }
        }

        private partial class q
        {
            internal object[] parentValues;

            internal App root;
        }
    }
}

#pragma warning restore 1591
