// Stand-in for DevExpress.XtraEditors.Repository (DevExpress is served by no registry here): holds what
// PdfViewerForm's designer sets.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }

        public bool AutoHeight { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class MaskProperties
    {
        public string EditMask { get; set; }
    }

    public class RepositoryItemPageNumberEdit : RepositoryItem
    {
        public RepositoryItemPageNumberEdit()
        {
            Mask = new MaskProperties();
        }

        public string LabelFormat { get; set; }

        public MaskProperties Mask { get; private set; }
    }
}
