using System;
using System.Text;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.TextTemplating;
using Microsoft.VisualStudio.Shell;
using EnvDTE;
using Jalrevik.TeldeRa;
using System.IO;

namespace TeldeRa.Service
{
    public class SrvDsl
    {
        public string GetBusinessProcessXML()
        {
            // The model is read from the path of the active document's window, the diagram being
            // worked on, whichever other documents are open before it.
            string path = GetPath();
            //prepare dsl model
            DesignerModel model = null;
            // A separate store is built so reading the model does not touch the store the designer
            // is editing.
            Store store = new Store(new Type[0]);
            store.LoadDomainModels(new Type[] { typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel) });
            Transaction transaction = store.TransactionManager.BeginTransaction("Loading Dsl Model");
            // An empty path from GetPath reaches the loader unchanged.
            model = TeldeRaSerializationHelper.Instance.LoadModel(store, path, null, null);
            string OutputCode = TeldeRaSerializationHelper.Instance.GetSerializedModelString(model, System.Text.Encoding.UTF8);
            transaction.Commit();

            return OutputCode;
        }

        public string GetPath()
        {
            DTE dte;
            string path = string.Empty;
            try
            {
                dte = (DTE)Package.GetGlobalService(typeof(DTE));
                // DTE window collections start at index 1, so the loop runs from 1 to Count
                // inclusive.
                for (int i = 1; i <= dte.Windows.Count; i++)
                {

                    if (dte.Windows.Item(i).Kind.ToLower() == "document" && dte.Windows.Item(i).Document == dte.ActiveDocument)
                    {
                        // Document.FullName holds the folder and the file name of the document.
                        path = dte.Windows.Item(i).Document.FullName;
                        break;
                    }
                }

            }
            catch (Exception) { }
            finally
            {
                dte = null;
            }

            return path;
        }
    }
}
