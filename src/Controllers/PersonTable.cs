/*
 * Maps the PersonTable table: a person ID chosen by the caller, a required name of up to 50
 * characters, a required gender of up to 10, and integer age and condition with no limits.
 */
namespace Tugas_APL.Controllers
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;

    [Table("PersonTable")]
    public class PersonTable
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int person_ID { get; set; }

        [Required]
        [StringLength(50)]
        public string name { get; set; }

        [Required]
        [StringLength(10)]
        public string gender { get; set; }
        public int age { get; set; }
        public int condition { get; set; } 
    }
}
