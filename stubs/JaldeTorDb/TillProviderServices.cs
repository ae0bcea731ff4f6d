// STAND-IN: part of the JaldeTor till database stand-in (SQL Server behind EF6 on the till, which
// cannot be had here). EF6 reaches the SQLite file through System.Data.SQLite.EF6; this provider
// hands every call on to it and only adds SQL Server's legacy "image" column type, which the till's
// entity classes name and SQLite's provider manifest lacks, as SQLite's blob.
using System;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Data.SQLite.EF6;

namespace Zaldaro.Stubs.JaldeTorDb
{
    public sealed class TillProviderServices : DbProviderServices
    {
        public static readonly TillProviderServices Instance = new TillProviderServices();

        static DbProviderServices Inner => (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));

        protected override string GetDbProviderManifestToken(DbConnection connection) => Inner.GetProviderManifestToken(connection);

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => new TillProviderManifest(Inner.GetProviderManifest(manifestToken));

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree) =>
            Inner.CreateCommandDefinition(((TillProviderManifest)providerManifest).Inner, commandTree);
    }

    /// <summary>SQLite's manifest with "image" standing for its blob type.</summary>
    sealed class TillProviderManifest : DbProviderManifest
    {
        public readonly DbProviderManifest Inner;
        readonly PrimitiveType _blob;
        readonly PrimitiveType _image;

        public TillProviderManifest(DbProviderManifest inner)
        {
            Inner = inner;
            _blob = inner.GetStoreTypes().Single(t => t.Name == "blob");
            _image = (PrimitiveType)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_blob, null);
            typeof(EdmType).GetField("_name", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_image, "image");
            typeof(EdmType).GetField("<CacheIdentity>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_image, null);
            typeof(PrimitiveType).GetField("_providerManifest", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_image, this);
        }

        TypeUsage Blob(TypeUsage type) => type.EdmType == _image ? TypeUsage.Create(_blob, type.Facets) : type;

        public override string NamespaceName => Inner.NamespaceName;
        public override ReadOnlyCollection<PrimitiveType> GetStoreTypes() => new ReadOnlyCollection<PrimitiveType>(Inner.GetStoreTypes().Concat(new[] { _image }).ToList());
        public override ReadOnlyCollection<EdmFunction> GetStoreFunctions() => Inner.GetStoreFunctions();
        public override ReadOnlyCollection<FacetDescription> GetFacetDescriptions(EdmType edmType) => Inner.GetFacetDescriptions(edmType == _image ? _blob : edmType);
        public override TypeUsage GetEdmType(TypeUsage storeType) => Inner.GetEdmType(Blob(storeType));
        public override TypeUsage GetStoreType(TypeUsage edmType) => Inner.GetStoreType(edmType);
        protected override XmlReader GetDbInformation(string informationType) =>
            (XmlReader)typeof(DbProviderManifest).GetMethod("GetDbInformation", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Inner, new object[] { informationType });
    }
}
