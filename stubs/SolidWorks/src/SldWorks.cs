// Stand-in for SolidWorks (the application object of SolidWorks.Interop.sldworks). No geometry kernel and
// no rendering: it keeps the open documents in memory with their features, properties, configurations
// and selection, and saves a document as a small JSON file that OpenDoc6 reads back. The interop's
// names are kept; where the project assigns an `object` result to a typed local (as the real interop
// allows with embedded types) the member returns `dynamic` or the typed value.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public delegate int DSldWorksEvents_FileOpenNotifyEventHandler(string FileName);
    public delegate int DSldWorksEvents_ActiveModelDocChangeNotifyEventHandler();

    public partial class ISldWorks
    {
        internal readonly List<ModelDoc2> docs = new List<ModelDoc2>();
        internal ModelDoc2 active;
        readonly Dictionary<int, bool> toggles = new Dictionary<int, bool>();
        readonly Dictionary<int, int> newDocCount = new Dictionary<int, int>();

        /// <summary>The open documents (the stand-in's own list; the host shows it).</summary>
        public IList<ModelDoc2> OpenDocuments => docs;

        /// <summary>Folder of the stand-in's default templates.</summary>
        public static string TemplateFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templates");

        public dynamic ActiveDoc => active;
        public ModelDoc2 IActiveDoc2 => active;

        public string GetExecutablePath() => AppDomain.CurrentDomain.BaseDirectory;
        public string GetCurrentLanguage() => "chinese-simplified";

        public string GetUserPreferenceStringValue(int UserPreference)
        {
            if (preferenceStrings.TryGetValue(UserPreference, out var set)) return set;
            switch ((swUserPreferenceStringValue_e)UserPreference)
            {
                case swUserPreferenceStringValue_e.swDefaultTemplatePart: return Path.Combine(TemplateFolder, "gb_part.prtdot");
                case swUserPreferenceStringValue_e.swDefaultTemplateAssembly: return Path.Combine(TemplateFolder, "gb_assembly.asmdot");
                case swUserPreferenceStringValue_e.swDefaultTemplateDrawing: return Path.Combine(TemplateFolder, "gb_a3.drwdot");
            }
            return "";
        }

        public bool SetUserPreferenceToggle(int UserPreferenceValue, bool OnFlag) { toggles[UserPreferenceValue] = OnFlag; return true; }
        public bool GetUserPreferenceToggle(int UserPreferenceToggle) => toggles.TryGetValue(UserPreferenceToggle, out var v) && v;

        /// <summary>A new untitled document; its type follows the template's extension.</summary>
        public dynamic NewDocument(string TemplateName, int PaperSize, double Width, double Height)
        {
            var ext = Path.GetExtension(TemplateName ?? "").ToLowerInvariant();
            int type = ext == ".asmdot" ? (int)swDocumentTypes_e.swDocASSEMBLY : ext == ".drwdot" ? (int)swDocumentTypes_e.swDocDRAWING : (int)swDocumentTypes_e.swDocPART;
            newDocCount.TryGetValue(type, out var n);
            newDocCount[type] = ++n;
            var doc = ModelDoc2.Create(this, type);
            doc.title = ModelDoc2.NewTitle(type) + n;
            docs.Add(doc);
            Activate(doc);
            return doc;
        }

        public ModelDoc2 OpenDoc6(string FileName, int Type, int Options, string Configuration, ref int Errors, ref int Warnings)
        {
            var doc = FindDoc(FileName);
            if (doc == null)
            {
                doc = ModelDoc2.Load(this, FileName, Type);
                if (doc == null) { Errors = (int)swFileLoadError_e.swFileNotFoundError; return null; }
                doc.readOnly = (Options & (int)swOpenDocOptions_e.swOpenDocOptions_ReadOnly) != 0;
                docs.Add(doc);
                if (hiddenTypes.Contains(doc.GetType())) doc.Visible = false;
                else Activate(doc);
                OnFileOpened(doc.path);
            }
            else Activate(doc);
            if (!string.IsNullOrEmpty(Configuration)) doc.ShowConfiguration2(Configuration);
            return doc;
        }

        public ModelDoc2 IGetOpenDocumentByName2(string DocumentName) => FindDoc(DocumentName);
        public dynamic GetOpenDocumentByName(string DocumentName) => FindDoc(DocumentName);

        public dynamic ActivateDoc2(string Name, bool Silent, ref int Errors)
        {
            var doc = FindDoc(Name);
            if (doc == null) { Errors = (int)swFileLoadError_e.swGenericError; return null; }
            Activate(doc);
            return doc;
        }

        public dynamic ActivateDoc(string Name) { int e = 0; return ActivateDoc2(Name, true, ref e); }

        public void CloseDoc(string Name)
        {
            var doc = FindDoc(Name);
            if (doc == null) return;
            docs.Remove(doc);
            if (active == doc) Activate(docs.LastOrDefault());
        }

        /// <summary>While a type is hidden, documents of that type open invisible and do not become active.</summary>
        public void DocumentVisible(bool Visible, int Type) { if (Visible) hiddenTypes.Remove(Type); else hiddenTypes.Add(Type); }

        /// <summary>An open document by path or title (case-insensitive), or null.</summary>
        internal ModelDoc2 FindDoc(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            return docs.FirstOrDefault(d => !string.IsNullOrEmpty(d.path) && string.Equals(Path.GetFullPath(d.path), SafeFullPath(name), StringComparison.OrdinalIgnoreCase))
                ?? docs.FirstOrDefault(d => string.Equals(d.GetTitle(), name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileNameWithoutExtension(d.GetTitle()), name, StringComparison.OrdinalIgnoreCase));
        }

        static string SafeFullPath(string p) { try { return Path.GetFullPath(p); } catch { return p; } }

        internal void Activate(ModelDoc2 doc)
        {
            if (active == doc) return;
            active = doc;
            ActiveModelDocChanged();
        }

        protected virtual void OnFileOpened(string fileName) { }
        protected virtual void ActiveModelDocChanged() { }
    }

    /// <summary>The application object; it carries the events.</summary>
    public partial class SldWorks : ISldWorks
    {
        public event DSldWorksEvents_FileOpenNotifyEventHandler FileOpenNotify;
        public event DSldWorksEvents_ActiveModelDocChangeNotifyEventHandler ActiveModelDocChangeNotify;

        protected override void OnFileOpened(string fileName) => FileOpenNotify?.Invoke(fileName);
        protected override void ActiveModelDocChanged() => ActiveModelDocChangeNotify?.Invoke();
    }
}
