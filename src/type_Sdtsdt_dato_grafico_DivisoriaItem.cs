/*
 * Describes one division of a chart, and is the element type of Sdtsdt_dato_grafico's Divisoria
 * collection. It holds a short code, a name and a color, each a property over a protected field
 * with its JSON key set by JsonPropertyName. The name and color start empty and the code at zero.
 */
using System;
using System.Text.Json.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class Sdtsdt_dato_grafico_DivisoriaItem : GxUserType
	{
		public Sdtsdt_dato_grafico_DivisoriaItem( IGxContext context ) : base(context)
		{
			gxTv_Sdtsdt_dato_grafico_DivisoriaItem_Nombredivisoria = "";
			gxTv_Sdtsdt_dato_grafico_DivisoriaItem_Color = "";
		}

		/// <summary>
		/// As a short, the code ranges from -32768 to 32767. ValorDivisoriaItem has a property with
		/// the same name and type.
		/// </summary>
		[JsonPropertyName("CodigoDivisoria")]
		public short gxTpr_Codigodivisoria
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_DivisoriaItem_Codigodivisoria ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_DivisoriaItem_Codigodivisoria = value;
			}
		}

		[JsonPropertyName("NombreDivisoria")]
		public string gxTpr_Nombredivisoria
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_DivisoriaItem_Nombredivisoria ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_DivisoriaItem_Nombredivisoria = value;
			}
		}

		[JsonPropertyName("Color")]
		public string gxTpr_Color
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_DivisoriaItem_Color ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_DivisoriaItem_Color = value;
			}
		}

		protected short gxTv_Sdtsdt_dato_grafico_DivisoriaItem_Codigodivisoria ;
		protected string gxTv_Sdtsdt_dato_grafico_DivisoriaItem_Nombredivisoria ;
		protected string gxTv_Sdtsdt_dato_grafico_DivisoriaItem_Color ;
	}

}
