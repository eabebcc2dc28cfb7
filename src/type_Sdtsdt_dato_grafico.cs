/*
 * Holds one chart's description as a GeneXus user type: long KPI and chart codes, a title, a
 * description, a short order and an EnMismaBarra string, plus three child collections of
 * divisions, labels and per-division values. Each public property reads or writes one protected
 * backing field, and its JsonPropertyName attribute fixes the key that System.Text.Json uses for
 * it. Strings start empty and numbers start at zero. The collections stay null until their getter
 * first runs.
 */
using System;
using System.Text.Json.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class Sdtsdt_dato_grafico : GxUserType
	{
		/// <summary>
		/// The context given to the base is the one each lazily built child collection later
		/// receives. The strings are set here so that reading one before any set returns "" rather
		/// than null.
		/// </summary>
		public Sdtsdt_dato_grafico( IGxContext context ) : base(context)
		{
			gxTv_Sdtsdt_dato_grafico_Titulo = "";
			gxTv_Sdtsdt_dato_grafico_Descripcion = "";
			gxTv_Sdtsdt_dato_grafico_Enmismabarra = "";
		}

		[JsonPropertyName("CodigoKPI")]
		public long gxTpr_Codigokpi
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_Codigokpi ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_Codigokpi = value;
			}
		}

		[JsonPropertyName("CodigoGrafico")]
		public long gxTpr_Codigografico
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_Codigografico ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_Codigografico = value;
			}
		}

		[JsonPropertyName("Titulo")]
		public string gxTpr_Titulo
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_Titulo ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_Titulo = value;
			}
		}

		[JsonPropertyName("Descripcion")]
		public string gxTpr_Descripcion
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_Descripcion ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_Descripcion = value;
			}
		}

		/// <summary>
		/// As a short, Orden holds values from -32768 to 32767.
		/// </summary>
		[JsonPropertyName("Orden")]
		public short gxTpr_Orden
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_Orden ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_Orden = value;
			}
		}

		/// <summary>
		/// EnMismaBarra is kept as free text, not a bool, so its values are whatever the caller
		/// stores.
		/// </summary>
		[JsonPropertyName("EnMismaBarra")]
		public string gxTpr_Enmismabarra
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_Enmismabarra ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_Enmismabarra = value;
			}
		}

		/// <summary>
		/// The first get builds an empty collection with this object's context, so callers can Add
		/// without a null check. Setting null only resets it: the next get builds a new empty
		/// collection, and the old items are gone.
		/// </summary>
		[JsonPropertyName("Divisoria")]
		public GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem> gxTpr_Divisoria
		{
			get {
				if ( gxTv_Sdtsdt_dato_grafico_Divisoria == null )
				{
					gxTv_Sdtsdt_dato_grafico_Divisoria = new GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem>( context, "sdt_dato_grafico.DivisoriaItem", "Intranetu8");
				}
				return gxTv_Sdtsdt_dato_grafico_Divisoria ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_Divisoria = value;
			}
		}

		/// <summary>
		/// Same lazy creation as Divisoria. Its elements carry a long label code, a name, an order
		/// and a color.
		/// </summary>
		[JsonPropertyName("Etiqueta")]
		public GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem> gxTpr_Etiqueta
		{
			get {
				if ( gxTv_Sdtsdt_dato_grafico_Etiqueta == null )
				{
					gxTv_Sdtsdt_dato_grafico_Etiqueta = new GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem>( context, "sdt_dato_grafico.EtiquetaItem", "Intranetu8");
				}
				return gxTv_Sdtsdt_dato_grafico_Etiqueta ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_Etiqueta = value;
			}
		}

		/// <summary>
		/// Same lazy creation. Each element groups the per-label values of one division, keyed by a
		/// short CodigoDivisoria.
		/// </summary>
		[JsonPropertyName("ValorDivisoria")]
		public GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem> gxTpr_Valordivisoria
		{
			get {
				if ( gxTv_Sdtsdt_dato_grafico_Valordivisoria == null )
				{
					gxTv_Sdtsdt_dato_grafico_Valordivisoria = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem", "Intranetu8");
				}
				return gxTv_Sdtsdt_dato_grafico_Valordivisoria ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_Valordivisoria = value;
			}
		}

		protected long gxTv_Sdtsdt_dato_grafico_Codigokpi ;
		protected long gxTv_Sdtsdt_dato_grafico_Codigografico ;
		protected string gxTv_Sdtsdt_dato_grafico_Titulo ;
		protected string gxTv_Sdtsdt_dato_grafico_Descripcion ;
		protected short gxTv_Sdtsdt_dato_grafico_Orden ;
		protected string gxTv_Sdtsdt_dato_grafico_Enmismabarra ;
		/// <summary>
		/// Code that reaches these protected fields directly skips the lazy getters and can see
		/// null, which is not the case when going through the properties.
		/// </summary>
		protected GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem> gxTv_Sdtsdt_dato_grafico_Divisoria ;
		protected GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem> gxTv_Sdtsdt_dato_grafico_Etiqueta ;
		protected GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem> gxTv_Sdtsdt_dato_grafico_Valordivisoria ;
	}

}
