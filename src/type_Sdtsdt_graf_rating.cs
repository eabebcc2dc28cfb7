/*
 * Pairs a name with a long total as a GeneXus user type, serialized under the keys Nombre and
 * Total. The name starts as "" and the total at zero.
 */
using System;
using System.Text.Json.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class Sdtsdt_graf_rating : GxUserType
	{
		public Sdtsdt_graf_rating( IGxContext context ) : base(context)
		{
			gxTv_Sdtsdt_graf_rating_Nombre = "";
		}

		[JsonPropertyName("Nombre")]
		public string gxTpr_Nombre
		{
			get {
				return gxTv_Sdtsdt_graf_rating_Nombre ;
			}
			set {
				gxTv_Sdtsdt_graf_rating_Nombre = value;
			}
		}

		/// <summary>
		/// Total is long, unlike the short counters of Sdtsdt_graf_etiqueta, so it can hold values
		/// beyond 32767.
		/// </summary>
		[JsonPropertyName("Total")]
		public long gxTpr_Total
		{
			get {
				return gxTv_Sdtsdt_graf_rating_Total ;
			}
			set {
				gxTv_Sdtsdt_graf_rating_Total = value;
			}
		}

		protected string gxTv_Sdtsdt_graf_rating_Nombre ;
		protected long gxTv_Sdtsdt_graf_rating_Total ;
	}

}
