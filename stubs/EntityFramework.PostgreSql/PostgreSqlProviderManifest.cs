// The project's stand-in EF6 provider for PostgreSQL (replacing SQL Server's): provider manifest.
// Store types are PostgreSQL types; the SQL-Server type names the model asks for by name
// (ntext, text, image, rowversion, numeric) are kept as aliases and written as PostgreSQL types.
using System;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Text;
using System.Xml;

namespace EntityFramework.PostgreSql
{
  public class PostgreSqlProviderManifest : DbXmlEnabledProviderManifest
  {
    public const string ManifestToken = "15";
    internal const string NamespaceName = "PostgreSql";

    public PostgreSqlProviderManifest() : base(LiesManifest())
    {
    }

    private static XmlReader LiesManifest()
    {
      var sb = new StringBuilder();
      sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
      sb.Append("<ProviderManifest Namespace=\"" + NamespaceName + "\" xmlns=\"http://schemas.microsoft.com/ado/2006/04/edm/providermanifest\"><Types>");
      void Typ(string name, string kind, string facetten = "")
      {
        sb.Append("<Type Name=\"" + name + "\" PrimitiveTypeKind=\"" + kind + "\">");
        if (facetten != "")
          sb.Append("<FacetDescriptions>" + facetten + "</FacetDescriptions>");
        sb.Append("</Type>");
      }
      const string textFacetten = "<MaxLength DefaultValue=\"1073741823\" Constant=\"true\" /><Unicode DefaultValue=\"true\" Constant=\"false\" /><FixedLength DefaultValue=\"false\" Constant=\"true\" />";
      const string varcharFacetten = "<MaxLength Minimum=\"1\" Maximum=\"10485760\" DefaultValue=\"10485760\" Constant=\"false\" /><Unicode DefaultValue=\"true\" Constant=\"false\" /><FixedLength DefaultValue=\"false\" Constant=\"false\" />";
      const string byteaFacetten = "<MaxLength DefaultValue=\"1073741823\" Constant=\"true\" /><FixedLength DefaultValue=\"false\" Constant=\"true\" />";
      const string numericFacetten = "<Precision Minimum=\"1\" Maximum=\"1000\" DefaultValue=\"18\" Constant=\"false\" /><Scale Minimum=\"0\" Maximum=\"1000\" DefaultValue=\"2\" Constant=\"false\" />";
      const string zeitFacetten = "<Precision Minimum=\"0\" Maximum=\"6\" DefaultValue=\"6\" Constant=\"false\" />";
      Typ("uuid", "Guid");
      Typ("text", "String", textFacetten);
      Typ("ntext", "String", textFacetten);
      Typ("varchar", "String", varcharFacetten);
      Typ("int", "Int32");
      Typ("bigint", "Int64");
      Typ("smallint", "Int16");
      Typ("tinyint", "Byte");
      Typ("boolean", "Boolean");
      Typ("timestamp", "DateTime", zeitFacetten);
      Typ("interval", "Time", zeitFacetten);
      Typ("numeric", "Decimal", numericFacetten);
      Typ("bytea", "Binary", byteaFacetten);
      Typ("image", "Binary", byteaFacetten);
      Typ("rowversion", "Binary", "<MaxLength DefaultValue=\"8\" Constant=\"true\" /><FixedLength DefaultValue=\"true\" Constant=\"true\" />");
      Typ("float8", "Double");
      Typ("float4", "Single");
      sb.Append("</Types><Functions /></ProviderManifest>");
      return XmlReader.Create(new StringReader(sb.ToString()));
    }

    /// <summary>PostgreSQL type for a store type name of this manifest, as written in DDL and casts.</summary>
    public static string PgTypName(string pStoreTyp)
    {
      switch (pStoreTyp)
      {
        case "ntext": return "text";
        case "image":
        case "rowversion": return "bytea";
        case "tinyint": return "smallint";
        case "float8": return "double precision";
        case "float4": return "real";
        default: return pStoreTyp;
      }
    }

    /// <summary>
    /// Throws for every information type and gives no store schema definition or mapping, whereas
    /// SQL Server's manifest returns these XML documents.
    /// </summary>
    protected override XmlReader GetDbInformation(string informationType)
    {
      throw new ProviderIncompatibleException("Store schema information is not provided by the PostgreSQL stand-in provider: " + informationType);
    }

    public override TypeUsage GetEdmType(TypeUsage storeType)
    {
      if (storeType == null)
        throw new ArgumentNullException(nameof(storeType));
      string name = storeType.EdmType.Name.ToLowerInvariant();
      var edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
      Facet f;
      switch (name)
      {
        case "text":
        case "ntext":
          return TypeUsage.CreateStringTypeUsage(edm, Unicode(storeType), false);
        case "varchar":
          if (storeType.Facets.TryGetValue("MaxLength", false, out f) && !f.IsUnbounded && f.Value != null)
            return TypeUsage.CreateStringTypeUsage(edm, Unicode(storeType), false, (int)f.Value);
          return TypeUsage.CreateStringTypeUsage(edm, Unicode(storeType), false);
        case "bytea":
        case "image":
          return TypeUsage.CreateBinaryTypeUsage(edm, false);
        case "rowversion":
          return TypeUsage.CreateBinaryTypeUsage(edm, true, 8);
        case "numeric":
          {
            byte p, s;
            if (TryFacette(storeType, "Precision", out p) && TryFacette(storeType, "Scale", out s))
              return TypeUsage.CreateDecimalTypeUsage(edm, p, s);
            return TypeUsage.CreateDecimalTypeUsage(edm);
          }
        case "timestamp":
          return TypeUsage.CreateDateTimeTypeUsage(edm, null);
        case "interval":
          return TypeUsage.CreateTimeTypeUsage(edm, null);
        default:
          return TypeUsage.CreateDefaultTypeUsage(edm);
      }
    }

    private static bool Unicode(TypeUsage t)
    {
      Facet f;
      return !(t.Facets.TryGetValue("Unicode", false, out f) && f.Value is bool b && !b);
    }

    private static bool TryFacette(TypeUsage t, string name, out byte wert)
    {
      Facet f;
      wert = 0;
      if (t.Facets.TryGetValue(name, false, out f) && f.Value != null && !f.IsUnbounded)
      {
        wert = (byte)f.Value;
        return true;
      }
      return false;
    }

    public override TypeUsage GetStoreType(TypeUsage edmType)
    {
      if (edmType == null)
        throw new ArgumentNullException(nameof(edmType));
      var primitiv = edmType.EdmType as PrimitiveType;
      if (primitiv == null)
        throw new ArgumentException("The PostgreSQL stand-in provider maps primitive types only: " + edmType);
      var typen = StoreTypeNameToStorePrimitiveType;
      Facet f;
      switch (primitiv.PrimitiveTypeKind)
      {
        case PrimitiveTypeKind.Boolean: return TypeUsage.CreateDefaultTypeUsage(typen["boolean"]);
        case PrimitiveTypeKind.Byte: return TypeUsage.CreateDefaultTypeUsage(typen["tinyint"]);
        case PrimitiveTypeKind.Int16: return TypeUsage.CreateDefaultTypeUsage(typen["smallint"]);
        case PrimitiveTypeKind.Int32: return TypeUsage.CreateDefaultTypeUsage(typen["int"]);
        case PrimitiveTypeKind.Int64: return TypeUsage.CreateDefaultTypeUsage(typen["bigint"]);
        case PrimitiveTypeKind.Guid: return TypeUsage.CreateDefaultTypeUsage(typen["uuid"]);
        case PrimitiveTypeKind.Double: return TypeUsage.CreateDefaultTypeUsage(typen["float8"]);
        case PrimitiveTypeKind.Single: return TypeUsage.CreateDefaultTypeUsage(typen["float4"]);
        case PrimitiveTypeKind.DateTime: return TypeUsage.CreateDateTimeTypeUsage(typen["timestamp"], null);
        case PrimitiveTypeKind.Time: return TypeUsage.CreateTimeTypeUsage(typen["interval"], null);
        case PrimitiveTypeKind.Decimal:
          {
            byte p, s;
            if (!TryFacette(edmType, "Precision", out p)) p = 18;
            if (!TryFacette(edmType, "Scale", out s)) s = 2;
            return TypeUsage.CreateDecimalTypeUsage(typen["numeric"], p, s);
          }
        case PrimitiveTypeKind.Binary:
          // Binary always becomes unbounded bytea, and MaxLength and FixedLength are ignored,
          // where SQL Server's manifest picks binary(n), varbinary(n) or varbinary(max).
          return TypeUsage.CreateBinaryTypeUsage(typen["bytea"], false);
        case PrimitiveTypeKind.String:
          {
            // FixedLength is ignored, and Unicode only rides along as a facet on the same varchar
            // or text, where SQL Server's manifest chooses among char, nchar, varchar and
            // nvarchar.
            bool unicode = Unicode(edmType);
            if (edmType.Facets.TryGetValue("MaxLength", false, out f) && !f.IsUnbounded && f.Value != null)
              return TypeUsage.CreateStringTypeUsage(typen["varchar"], unicode, false, (int)f.Value);
            return TypeUsage.CreateStringTypeUsage(typen["text"], unicode, false);
          }
        default:
          // DateTimeOffset, among other kinds, lands here and throws, while SQL Server's manifest
          // maps it to datetimeoffset.
          throw new NotSupportedException("The PostgreSQL stand-in provider does not map " + primitiv.PrimitiveTypeKind);
      }
    }

    public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
    {
      escapeCharacter = '~';
      return true;
    }

    /// <summary>
    /// Escapes only the tilde, percent and underscore. SQL Server's manifest also escapes the
    /// opening bracket, which PostgreSQL's LIKE treats as an ordinary character.
    /// </summary>
    public override string EscapeLikeArgument(string argument)
    {
      var sb = new StringBuilder();
      foreach (char c in argument)
      {
        if (c == '~' || c == '%' || c == '_')
          sb.Append('~');
        sb.Append(c);
      }
      return sb.ToString();
    }

    public override bool SupportsInExpression() => true;
  }
}
