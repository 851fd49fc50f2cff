/*
 * Maps one recorded location: a caller-supplied position ID, the owning person ID, longitude and
 * latitude as doubles, and an optional timestamp.
 */
namespace Tugas_APL.Controllers
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    [Table("PositionTable")]
    public class PositionTable
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int position_ID { get; set; }
        public int person_ID { get; set; }
        /// <summary>
        /// The column is named "long", a C# keyword, so the property carries an underscore.
        /// </summary>
        [Column("long")]
        public double _long { get; set; }
        public double lat { get; set; }
        public Nullable<System.DateTime> date_time { get; set; }
    }
}
