/*
 * Maps the UserTable table: an ID the caller supplies, plus username, password and access_level
 * strings that must be present and are at most 50 characters each.
 */
namespace Tugas_APL.Controllers
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    [Table("UserTable")]
    public class UserTable
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int user_ID { get; set; }
        [Required]
        [StringLength(50)]
        public string username { get; set; }
        [Required]
        [StringLength(50)]
        public string password { get; set; }
        [Required]
        [StringLength(50)]
        public string access_level { get; set; }
    }
}
