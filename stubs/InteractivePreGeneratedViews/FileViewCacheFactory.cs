// Stands in for InteractivePreGeneratedViews (mapping views generated once, kept in a file and reused).
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.MappingViews;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace InteractivePreGeneratedViews
{
    public static class DbContextExtensions
    {
        /// <summary>
        /// Makes the context's mapping use the given view cache factory. It must be set before the
        /// first query of the model, and once for the model (the mapping keeps its first factory).
        /// </summary>
        public static void SetViewCacheFactory(this DbContext context, DbMappingViewCacheFactory factory)
        {
            var mapping = (StorageMappingItemCollection)((IObjectContextAdapter)context).ObjectContext
                .MetadataWorkspace.GetItemCollection(DataSpace.CSSpace);
            if (factory is FileViewCacheFactory file) file.Mapping = mapping;
            mapping.MappingViewCacheFactory = factory;
        }
    }

    /// <summary>
    /// Keeps the mapping views in an XML file: they are generated when the file is missing or was
    /// written for another mapping (its hash differs), then read back and served.
    /// </summary>
    public class FileViewCacheFactory : DbMappingViewCacheFactory
    {
        readonly string _path;
        internal StorageMappingItemCollection Mapping;

        public FileViewCacheFactory(string path)
        {
            _path = path ?? throw new ArgumentNullException(nameof(path));
        }

        public override DbMappingViewCache Create(string conceptualModelContainerName, string storeModelContainerName)
        {
            if (Mapping == null)
                throw new InvalidOperationException("Attach the factory with DbContext.SetViewCacheFactory.");
            var hash = Mapping.ComputeMappingHashValue(conceptualModelContainerName, storeModelContainerName);
            var doc = Load();
            if (doc?.Root?.Attribute("hash")?.Value != hash)
            {
                var errors = new List<EdmSchemaError>();
                var views = Mapping.GenerateViews(conceptualModelContainerName, storeModelContainerName, errors);
                if (errors.Any(e => e.Severity == EdmSchemaErrorSeverity.Error))
                    throw new InvalidOperationException("Generating mapping views failed: " + string.Join("; ", errors.Select(e => e.Message)));
                doc = new XDocument(new XElement("views", new XAttribute("hash", hash),
                    views.Select(v => new XElement("view", new XAttribute("extent", Name(v.Key)), v.Value.EntitySql))));
                try
                {
                    doc.Save(_path);
                }
                catch (Exception)
                {
                    // a file that cannot be written leaves the views served from memory this time
                }
            }
            var map = doc.Root.Elements("view").ToDictionary(v => (string)v.Attribute("extent"), v => v.Value);
            return new FileViewCache(hash, map);
        }

        XDocument Load()
        {
            try
            {
                return File.Exists(_path) ? XDocument.Load(_path) : null;
            }
            catch (Exception)
            {
                return null; // an unreadable file is written anew
            }
        }

        internal static string Name(EntitySetBase set) => set.EntityContainer.Name + "." + set.Name;

        sealed class FileViewCache : DbMappingViewCache
        {
            readonly string _hash;
            readonly Dictionary<string, string> _views;

            public FileViewCache(string hash, Dictionary<string, string> views)
            {
                _hash = hash;
                _views = views;
            }

            public override string MappingHashValue => _hash;

            public override DbMappingView GetView(EntitySetBase extent) =>
                extent != null && _views.TryGetValue(Name(extent), out var sql) ? new DbMappingView(sql) : null;
        }
    }
}
