/*
 * Registers each document type together with its editing form and DocId in a static list, which is
 * built once in the static constructor, and creates documents from those entries.
 */
using System;
using System.Collections.Generic;
using MDeposDoc.Forms;

namespace MDeposDoc.Documents
{
    public static class DocumentFactory
    {
        public static List<DocumentFactoryItem> Items { get; }

        static DocumentFactory()
        {
            Items = new List<DocumentFactoryItem>();
            Items.AddRange(new[]
            {
                new DocumentFactoryItem() {DocumentType = typeof(DocumentAuctionParams), DocumentFormType = typeof(DocFormAuctParams), DocId = 10},
                new DocumentFactoryItem() {DocumentType = typeof(DocumentLimits), DocumentFormType = typeof(DocFormLimits), DocId = 1},
                new DocumentFactoryItem() {DocumentType = typeof(DocumentPriceStep), DocumentFormType = typeof(DocFormPriceStep), DocId = 11},
                new DocumentFactoryItem() {DocumentType = typeof(DocumentLotSize), DocumentFormType = typeof(DocFormLotSize), DocId = 12},
            });
        }
    }

    public class DocumentFactoryItem
    {
        public int DocId { get; set; }

        public Type DocumentType { get; set; }

        public Type DocumentFormType { get; set; }

        public DocumentBase CreateDocument()
        {
            // Uses the type's parameterless constructor; a type that is not a DocumentBase gives
            // null, and the registry's DocId replaces whatever the constructor set.
            var doc = Activator.CreateInstance(DocumentType) as DocumentBase;
            
            if (doc == null)
                return null;

            doc.DocId = DocId;
            return doc;
        }
    }
}
