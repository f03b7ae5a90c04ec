// Stand-in for WinUI's XAML compiler (Microsoft.UI.Xaml.Markup.Compiler, a Windows-only exe), used where it cannot
// run. For each .xaml AdditionalFile with an x:Class it generates what the compiler's .g.i.cs gives the code-behind:
// the partial class deriving from the root element's type, a field for each x:Name (private unless x:FieldModifier
// says public, protected or internal, in any casing; names inside DataTemplate / ControlTemplate / ItemsPanelTemplate
// are not fields, as with the real compiler), InitializeComponent() loading the file through
// Application.LoadComponent, and for the application definition the generated Main.
// An element type that cannot be resolved is reported as a build error with its file and line.
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Diagnostics;
using Microsoft.CodeAnalysis.Text;

namespace XamlCodeBehind
{
    [Generator(LanguageNames.CSharp)]
    public sealed class XamlCodeBehindGenerator : IIncrementalGenerator
    {
        const string XamlNs = "http://schemas.microsoft.com/winfx/2006/xaml";
        const string PresentationNs = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        const string CompatibilityNs = "http://schemas.openxmlformats.org/markup-compatibility/2006";

        // The CLR namespaces the default XAML namespace stands for in WinUI.
        static readonly string[] DefaultNamespaces =
        {
            "Microsoft.UI.Xaml.Controls", "Microsoft.UI.Xaml.Controls.Primitives", "Microsoft.UI.Xaml",
            "Microsoft.UI.Xaml.Shapes", "Microsoft.UI.Xaml.Documents", "Microsoft.UI.Xaml.Media",
            "Microsoft.UI.Xaml.Media.Animation", "Microsoft.UI.Xaml.Media.Imaging", "Microsoft.UI.Xaml.Media.Media3D",
            "Microsoft.UI.Xaml.Input", "Microsoft.UI.Xaml.Data", "Microsoft.UI.Xaml.Automation",
            "Microsoft.UI.Xaml.Navigation",
        };

        static readonly Dictionary<string, string> XamlIntrinsics = new Dictionary<string, string>
        {
            { "String", "System.String" }, { "Int32", "System.Int32" }, { "Double", "System.Double" },
            { "Boolean", "System.Boolean" }, { "Object", "System.Object" },
        };

        static readonly string[] FieldModifiers = { "private", "public", "protected", "internal" };

        static readonly DiagnosticDescriptor UnknownType = new DiagnosticDescriptor("XCB001", "Unknown XAML type",
            "The type '{0}' of element <{1}> cannot be resolved", "XamlCodeBehind", DiagnosticSeverity.Error, true);

        static readonly DiagnosticDescriptor InvalidXaml = new DiagnosticDescriptor("XCB002", "Invalid XAML",
            "{0}", "XamlCodeBehind", DiagnosticSeverity.Error, true);

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var files = context.AdditionalTextsProvider
                .Where(t => t.Path.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
                .Combine(context.AnalyzerConfigOptionsProvider)
                .Select((p, _) => (Text: p.Left, AppxPath: GetAppxPath(p.Left, p.Right)));
            context.RegisterSourceOutput(files.Combine(context.CompilationProvider),
                (spc, p) => new FileGenerator(spc, p.Left.Text, p.Left.AppxPath, p.Right).Run());
        }

        // The file's path in the package: its Link if it has one, else its path relative to the project.
        static string GetAppxPath(AdditionalText text, AnalyzerConfigOptionsProvider options)
        {
            string path = text.Path;
            if (options.GetOptions(text).TryGetValue("build_metadata.AdditionalFiles.Link", out var link) && link.Length > 0)
            {
                path = link;
            }
            else if (options.GlobalOptions.TryGetValue("build_property.MSBuildProjectDirectory", out var dir) && dir.Length > 0)
            {
                dir = dir.TrimEnd('/', '\\') + "/";
                if (path.Replace('\\', '/').StartsWith(dir.Replace('\\', '/'), StringComparison.OrdinalIgnoreCase))
                {
                    path = path.Substring(dir.Length);
                }
            }
            return path.Replace('\\', '/').TrimStart('/');
        }

        sealed class FileGenerator
        {
            readonly SourceProductionContext _context;
            readonly AdditionalText _file;
            readonly string _appxPath;
            readonly Compilation _compilation;
            readonly SourceText _text;
            readonly HashSet<string> _ignorable = new HashSet<string>();
            readonly StringBuilder _fields = new StringBuilder();
            readonly StringBuilder _lookups = new StringBuilder();
            readonly HashSet<string> _names = new HashSet<string>();
            INamedTypeSymbol _frameworkTemplate;
            XElement _root;
            bool _rootIsFrameworkElement;

            public FileGenerator(SourceProductionContext context, AdditionalText file, string appxPath, Compilation compilation)
            {
                _context = context;
                _file = file;
                _appxPath = appxPath;
                _compilation = compilation;
                _text = file.GetText(context.CancellationToken);
            }

            public void Run()
            {
                if (_text == null)
                {
                    return;
                }
                XDocument document;
                try
                {
                    document = XDocument.Parse(_text.ToString(), LoadOptions.SetLineInfo);
                }
                catch (XmlException ex)
                {
                    Report(InvalidXaml, ex.LineNumber, ex.LinePosition, 1, ex.Message);
                    return;
                }
                _root = document.Root;
                string xClass = (string)_root.Attribute(XName.Get("Class", XamlNs));
                if (string.IsNullOrEmpty(xClass))
                {
                    return;
                }
                foreach (string prefix in ((string)_root.Attribute(XName.Get("Ignorable", CompatibilityNs)) ?? "")
                    .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    XNamespace ignorable = _root.GetNamespaceOfPrefix(prefix);
                    if (ignorable != null)
                    {
                        _ignorable.Add(ignorable.NamespaceName);
                    }
                }
                _frameworkTemplate = _compilation.GetTypeByMetadataName("Microsoft.UI.Xaml.FrameworkTemplate");
                INamedTypeSymbol rootType = Resolve(_root);
                if (rootType == null)
                {
                    return;
                }
                _rootIsFrameworkElement = DerivesFrom(rootType, _compilation.GetTypeByMetadataName("Microsoft.UI.Xaml.FrameworkElement"));
                Walk(_root, rootType, false);

                int dot = xClass.LastIndexOf('.');
                string ns = dot < 0 ? null : xClass.Substring(0, dot);
                string className = xClass.Substring(dot + 1);
                bool isApplication = DerivesFrom(rootType, _compilation.GetTypeByMetadataName("Microsoft.UI.Xaml.Application"));

                var sb = new StringBuilder();
                sb.Append("// <auto-generated/>\n// XamlCodeBehind (stand-in for WinUI's XAML compiler) from ").Append(_appxPath).Append("\n\n");
                if (ns != null)
                {
                    sb.Append("namespace ").Append(ns).Append("\n{\n");
                }
                sb.Append("    partial class ").Append(className).Append(" : ").Append(Name(rootType)).Append("\n    {\n");
                sb.Append(_fields);
                sb.Append("        private bool _contentLoaded;\n\n");
                sb.Append("        public void InitializeComponent()\n        {\n");
                sb.Append("            if (_contentLoaded)\n                return;\n            _contentLoaded = true;\n");
                sb.Append("            global::Microsoft.UI.Xaml.Application.LoadComponent(this, new global::System.Uri(\"ms-appx:///")
                    .Append(_appxPath).Append("\"));\n");
                sb.Append(_lookups);
                sb.Append("        }\n    }\n");
                if (isApplication)
                {
                    sb.Append("\n#if !DISABLE_XAML_GENERATED_MAIN\n");
                    sb.Append("    public static class Program\n    {\n");
                    sb.Append("        [global::System.STAThreadAttribute]\n        static void Main(string[] args)\n        {\n");
                    sb.Append("            global::WinRT.ComWrappersSupport.InitializeComWrappers();\n");
                    sb.Append("            global::Microsoft.UI.Xaml.Application.Start((p) =>\n            {\n");
                    sb.Append("                var context = new global::Microsoft.UI.Dispatching.DispatcherQueueSynchronizationContext(global::Microsoft.UI.Dispatching.DispatcherQueue.GetForCurrentThread());\n");
                    sb.Append("                global::System.Threading.SynchronizationContext.SetSynchronizationContext(context);\n");
                    sb.Append("                new ").Append(ns != null ? "global::" + xClass : className).Append("();\n");
                    sb.Append("            });\n        }\n    }\n#endif\n");
                }
                if (ns != null)
                {
                    sb.Append("}\n");
                }
                _context.AddSource(HintName(), SourceText.From(sb.ToString(), Encoding.UTF8));
            }

            // Resolves each object element below (and including) e, and declares the fields of its x:Names.
            void Walk(XElement e, INamedTypeSymbol type, bool inTemplate)
            {
                string name = (string)e.Attribute(XName.Get("Name", XamlNs));
                if (name != null && type != null && !inTemplate && _names.Add(name))
                {
                    AddField(e, type, name);
                }
                bool childrenInTemplate = inTemplate || (type != null && DerivesFrom(type, _frameworkTemplate));
                foreach (XElement child in e.Elements())
                {
                    if (_ignorable.Contains(child.Name.NamespaceName))
                    {
                        continue;
                    }
                    if (child.Name.LocalName.IndexOf('.') >= 0)
                    {
                        // A property element: its content belongs to the element that owns it.
                        foreach (XElement value in child.Elements())
                        {
                            if (!_ignorable.Contains(value.Name.NamespaceName))
                            {
                                Walk(value, Resolve(value), childrenInTemplate);
                            }
                        }
                    }
                    else
                    {
                        Walk(child, Resolve(child), childrenInTemplate);
                    }
                }
            }

            void AddField(XElement e, INamedTypeSymbol type, string name)
            {
                XAttribute modifierAttribute = e.Attribute(XName.Get("FieldModifier", XamlNs));
                string modifier = ((string)modifierAttribute ?? "private").ToLowerInvariant();
                if (Array.IndexOf(FieldModifiers, modifier) < 0)
                {
                    var info = (IXmlLineInfo)modifierAttribute;
                    Report(InvalidXaml, info.LineNumber, info.LinePosition, 1, "x:FieldModifier '" + modifierAttribute.Value + "' is not private, public, protected or internal");
                    return;
                }
                string typeName = Name(type);
                _fields.Append("        ").Append(modifier).Append(' ').Append(typeName).Append(' ').Append(name).Append(";\n");

                string lookup = null;
                XElement owner = e.Parent;
                if (e == _root)
                {
                    lookup = "this";
                }
                else if (IsPropertyOfRoot(owner, "DataContext"))
                {
                    lookup = "this.DataContext";
                }
                else if (IsPropertyOfRoot(owner, "Resources")
                    || (owner.Name.LocalName == "ResourceDictionary" && owner.Parent != null && IsPropertyOfRoot(owner.Parent, "Resources")))
                {
                    string key = (string)e.Attribute(XName.Get("Key", XamlNs)) ?? name;
                    lookup = "this.Resources[\"" + key + "\"]";
                }
                else if (_rootIsFrameworkElement)
                {
                    lookup = "this.FindName(\"" + name + "\")";
                }
                if (lookup != null)
                {
                    _lookups.Append("            ").Append(name).Append(" = (").Append(typeName).Append(")").Append(lookup).Append(";\n");
                }
            }

            bool IsPropertyOfRoot(XElement propertyElement, string property)
            {
                return propertyElement.Parent == _root && propertyElement.Name.LocalName.EndsWith("." + property, StringComparison.Ordinal);
            }

            INamedTypeSymbol Resolve(XElement e)
            {
                string ns = e.Name.NamespaceName;
                string local = e.Name.LocalName;
                int condition = ns.IndexOf('?');
                if (condition >= 0)
                {
                    ns = ns.Substring(0, condition);
                }
                INamedTypeSymbol type = null;
                if (ns == PresentationNs)
                {
                    foreach (string clrNs in DefaultNamespaces)
                    {
                        type = Lookup(clrNs + "." + local);
                        if (type != null)
                        {
                            break;
                        }
                    }
                }
                else if (ns.StartsWith("using:", StringComparison.Ordinal))
                {
                    type = Lookup(ns.Substring("using:".Length) + "." + local);
                }
                else if (ns == XamlNs && XamlIntrinsics.TryGetValue(local, out var intrinsic))
                {
                    type = Lookup(intrinsic);
                }
                if (type == null)
                {
                    string prefix = e.GetPrefixOfNamespace(e.Name.Namespace);
                    string qualified = string.IsNullOrEmpty(prefix) ? local : prefix + ":" + local;
                    var info = (IXmlLineInfo)e;
                    string typeName = ns.StartsWith("using:", StringComparison.Ordinal) ? ns.Substring(6) + "." + local : local;
                    Report(UnknownType, info.LineNumber, info.LinePosition, qualified.Length, typeName, qualified);
                }
                return type;
            }

            INamedTypeSymbol Lookup(string metadataName)
            {
                return _compilation.Assembly.GetTypeByMetadataName(metadataName) ?? _compilation.GetTypeByMetadataName(metadataName);
            }

            static bool DerivesFrom(INamedTypeSymbol type, INamedTypeSymbol baseType)
            {
                for (var t = type; t != null && baseType != null; t = t.BaseType)
                {
                    if (SymbolEqualityComparer.Default.Equals(t, baseType))
                    {
                        return true;
                    }
                }
                return false;
            }

            static string Name(INamedTypeSymbol type)
            {
                return type.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat);
            }

            string HintName()
            {
                var sb = new StringBuilder();
                foreach (char c in _appxPath)
                {
                    sb.Append(char.IsLetterOrDigit(c) || c == '.' ? c : '_');
                }
                return sb.Append(".g.cs").ToString();
            }

            void Report(DiagnosticDescriptor descriptor, int line, int column, int length, params object[] args)
            {
                line = Math.Max(1, Math.Min(line, _text.Lines.Count));
                TextLine textLine = _text.Lines[line - 1];
                int start = Math.Min(textLine.Start + Math.Max(0, column - 1), textLine.End);
                int end = Math.Min(start + length, textLine.End);
                var span = TextSpan.FromBounds(start, end);
                var location = Location.Create(_file.Path, span, _text.Lines.GetLinePositionSpan(span));
                _context.ReportDiagnostic(Diagnostic.Create(descriptor, location, args));
            }
        }
    }
}
