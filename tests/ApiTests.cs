/*
 * End-to-end tests that call the running site's HTTP API through the shared SiteFixture and
 * compare raw bodies with JSON built by hand, so the helpers must write fields in the order the
 * server serializes them. All tests share one database, so each picks its own ids to keep records
 * apart.
 */
using Xunit;

namespace Tugas_APL.Tests
{
    [Collection("site")]
    public class ApiTests
    {
        private readonly SiteFixture site;

        public ApiTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// A null pass writes JSON null, which is how the server's answers show the password, so
        /// one helper builds both request bodies and expected reads.
        /// </summary>
        private static string User(int id, string name, string pass)
        {
            return "{\"user_ID\":" + id + ",\"username\":\"" + name + "\",\"password\":" + (pass == null ? "null" : "\"" + pass + "\"") + ",\"access_level\":\"admin\"}";
        }

        private static string Person(int id, string name, int condition)
        {
            return "{\"person_ID\":" + id + ",\"name\":\"" + name + "\",\"gender\":\"F\",\"age\":30,\"condition\":" + condition + "}";
        }

        /// <summary>
        /// The place fragment is spliced in raw, so callers supply the coordinate fields, such as
        /// "_long":106.8,"lat":-6.2; a null time becomes JSON null.
        /// </summary>
        private static string Position(int id, int person, string place, string time)
        {
            return "{\"position_ID\":" + id + ",\"person_ID\":" + person + "," + place + ",\"date_time\":" + (time == null ? "null" : "\"" + time + "\"") + "}";
        }

        [Fact]
        public void Users_are_created_read_replaced_and_deleted()
        {
            // PUT creates the user and answers 204; the later auth check with the new password
            // proves that POST replaced the record.
            Assert.Equal(204, site.Send("PUT", "api/User", User(10, "ana", "pw")).Item1);
            Assert.Contains(User(10, "ana", null), site.Send("GET", "api/User").Item2);
            site.Send("POST", "api/User", User(10, "ana", "new"));
            Assert.Equal(User(10, "ana", null), site.Send("GET", "api/User/10").Item2);
            Assert.Equal("10", site.Send("POST", "api/User/auth_check?username=ana&pass=new").Item2);
            site.Send("DELETE", "api/User/10");
            // A deleted id reads back as the body null.
            Assert.Equal("null", site.Send("GET", "api/User/10").Item2);
        }

        [Fact]
        public void Login_check_answers_the_user_id_or_minus_one()
        {
            site.Send("PUT", "api/User", User(20, "budi", "secret"));
            Assert.Equal("20", site.Send("POST", "api/User/auth_check?username=budi&pass=secret").Item2);
            // Reads the stored column from the database file to check that the plain password was
            // not saved.
            Assert.DoesNotContain("secret", site.Query("SELECT password FROM UserTable WHERE user_ID = 20"));
            // A wrong password and an unknown user both answer -1.
            Assert.Equal("-1", site.Send("POST", "api/User/auth_check?username=budi&pass=wrong").Item2);
            Assert.Equal("-1", site.Send("POST", "api/User/auth_check?username=nobody&pass=secret").Item2);
        }

        [Fact]
        public void Values_lists_usernames_and_reads_a_user()
        {
            site.Send("PUT", "api/User", User(30, "citra", "pw"));
            Assert.Contains("[\"citra\"]", site.Send("GET", "api/values").Item2);
            Assert.Equal(User(30, "citra", null), site.Send("GET", "api/values/30").Item2);
        }

        [Fact]
        public void Persons_are_created_read_replaced_and_deleted()
        {
            Assert.Equal(204, site.Send("PUT", "api/Person", Person(10, "Ana", 1)).Item1);
            Assert.Contains(Person(10, "Ana", 1), site.Send("GET", "api/Person").Item2);
            site.Send("POST", "api/Person", Person(10, "Ana", 0));
            Assert.Equal(Person(10, "Ana", 0), site.Send("GET", "api/Person/10").Item2);
            site.Send("DELETE", "api/Person/10");
            Assert.Equal("null", site.Send("GET", "api/Person/10").Item2);
        }

        [Fact]
        public void Positions_are_added_read_and_deleted()
        {
            string position = Position(20, 20, "\"_long\":106.8,\"lat\":-6.2", "2020-01-20T10:00:00");
            Assert.Equal(204, site.Send("POST", "api/Person/20/Position", position).Item1);
            // The list route wraps the position in an array and the item route returns it bare;
            // deletion leaves an empty list.
            Assert.Equal("[" + position + "]", site.Send("GET", "api/Person/20/Position").Item2);
            Assert.Equal(position, site.Send("GET", "api/Person/20/Position/20").Item2);
            site.Send("DELETE", "api/Person/20/Position/20");
            Assert.Equal("[]", site.Send("GET", "api/Person/20/Position").Item2);
        }

        [Fact]
        public void Trace_flags_places_near_another_person_in_time()
        {
            // Persons 31 and 32 visit matching places, with 32 a few minutes and a few
            // ten-thousandths of a degree behind; 33 stands alone far away.
            site.Send("PUT", "api/Person", Person(31, "Dewi", 1));
            site.Send("PUT", "api/Person", Person(32, "Eko", 1));
            site.Send("PUT", "api/Person", Person(33, "Fajar", 0));
            site.Send("POST", "api/Person/31/Position", Position(31, 31, "\"_long\":106.8,\"lat\":-6.2", "2020-01-31T10:00:00"));
            site.Send("POST", "api/Person/31/Position", Position(32, 31, "\"_long\":106.9,\"lat\":-6.2", "2020-01-31T12:00:00"));
            site.Send("POST", "api/Person/32/Position", Position(33, 32, "\"_long\":106.8005,\"lat\":-6.2", "2020-01-31T10:04:00"));
            site.Send("POST", "api/Person/32/Position", Position(34, 32, "\"_long\":106.9,\"lat\":-6.2", "2020-01-31T12:06:00"));
            site.Send("POST", "api/Person/33/Position", Position(35, 33, "\"_long\":100.0,\"lat\":0.0", "2020-01-31T15:00:00"));
            site.Send("POST", "api/Person/31/Position", Position(36, 31, "\"_long\":107.0,\"lat\":-6.2", "2020-01-31T13:59:59"));
            site.Send("POST", "api/Person/32/Position", Position(37, 32, "\"_long\":107.0005,\"lat\":-6.2", "2020-01-31T14:04:00"));
            site.Send("POST", "api/Person/31/Position", Position(38, 31, "\"_long\":108.0,\"lat\":-6.2", null));
            site.Send("POST", "api/Person/32/Position", Position(39, 32, "\"_long\":108.0005,\"lat\":-6.2", null));

            // The expected flags for 31 work out this way: at 10:00 vs 10:04 and at 13:59:59 vs
            // 14:04 the other person is near, giving 0; at 12:00 vs 12:06 they are six minutes
            // apart, giving 1; at 108.0 with null times the flag is 1. Item1 lists [long, lat]
            // pairs in the order they were added.
            Assert.Equal("{\"Item1\":[[106.8,-6.2],[106.9,-6.2],[107.0,-6.2],[108.0,-6.2]],\"Item2\":[0,1,0,1]}", site.Send("GET", "api/Trace/31").Item2);
            // A person with nobody nearby gets 1 for each place.
            Assert.Equal("{\"Item1\":[[100.0,0.0]],\"Item2\":[1]}", site.Send("GET", "api/Trace/33").Item2);
        }

        [Fact]
        public void Personal_path_lists_the_persons_places()
        {
            site.Send("POST", "api/Person/40/Position", Position(40, 40, "\"_long\":110.5,\"lat\":-7.5", "2020-01-10T08:00:00"));
            site.Send("POST", "api/Person/40/Position", Position(41, 40, "\"_long\":110.6,\"lat\":-7.6", "2020-01-10T09:00:00"));
            // The lowercase trace route still matches, and personal_path returns only the
            // coordinate pairs, without flags.
            Assert.Equal("[[110.5,-7.5],[110.6,-7.6]]", site.Send("GET", "api/trace/40/personal_path").Item2);
        }
    }
}
