/*
 * Web API endpoints for people and their recorded positions, reading and writing through two
 * separate Entity Framework contexts, one for each table. Person actions use PersonModel and
 * position actions use PositionModel, so a person and their positions are saved by separate
 * SaveChanges calls and are not tied together in one transaction. Both contexts live as long as
 * the controller and are released in Dispose.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Tugas_APL.Controllers;

namespace Tugas_APL.Controllers.Person
{
    public class PersonController : ApiController
    {
        PersonModel persons = new PersonModel();

        PositionModel positions = new PositionModel();
        // GET api/Person
        public List<PersonTable> Get()
        {
            return persons.PersonTable.ToList<PersonTable>();
        }
        // GET api/Person/5
        public PersonTable Get(int id)
        {
            // Returns null when no person has this ID.
            return persons.PersonTable.Where(x => x.person_ID == id).SingleOrDefault();
        }
        
        // GET api/Person/5/Position
        [Route("api/Person/{person_id:int}/Position"), HttpGet]
        public List<PositionTable> Get_position(int person_id)
        {            
            // Yields an empty list, not null, when the person has no positions.
            return positions.PositionTable.Where(x => x.person_ID == person_id).ToList<PositionTable>();
        }
        // GET api/Person/5/Position/9
        [Route("api/Person/{person_id:int}/Position/{position_id:int}")]
        public PositionTable Get(int person_id, int position_id)
        {
            return positions.PositionTable.Where(x => x.person_ID == person_id && x.position_ID == position_id).SingleOrDefault();
        }
        // POST api/Person
        public void Post([FromBody] PersonTable new_person)
        {
            // Post acts as an upsert: an existing row with the same ID is removed and the new one
            // is added, and both changes reach the database in the single SaveChanges below.
            var old_person = persons.PersonTable.Where(x => x.person_ID == new_person.person_ID).SingleOrDefault();
            if (old_person != null)
            {
                persons.PersonTable.Remove(old_person);
            }
            persons.PersonTable.Add(new_person);
            persons.SaveChanges();
        }
        
        // POST api/Person/5/Position
        [Route("api/Person/{person_id:int}/Position")]
        public void Post([FromBody] PositionTable new_position)
        {
            // The person_id in the route is not bound to any parameter, so the new position's
            // owner is whatever person_ID the body carries.
            positions.PositionTable.Add(new_position);
            positions.SaveChanges();
        }
        // PUT api/Person
        public void Put([FromBody] PersonTable person)
        {
            // Unlike Post, this adds without looking for an existing row with the same person_ID.
            persons.PersonTable.Add(person);
            persons.SaveChanges();
        }
        
        // DELETE api/Person/5
        public void Delete(int id)
        {
            var person = persons.PersonTable.Where(x => x.person_ID == id).SingleOrDefault();
            if (person != null)
            {
                persons.PersonTable.Remove(person);
            }
            // SaveChanges runs even when nothing was found, and it then has nothing to write.
            persons.SaveChanges();
        }
        
        // DELETE api/Person/5/Position/9
        [Route("api/Person/{person_id:int}/Position/{position_id:int}")]
        public void Delete(int person_id, int position_id)
        {
            // A position is matched on both IDs, so a position ID that belongs to a different
            // person is not deleted.
            var position = positions.PositionTable.Where(x => x.person_ID == person_id && x.position_ID == position_id).SingleOrDefault();
            if (position != null)
            {
                positions.PositionTable.Remove(position);
            }
            positions.SaveChanges();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both contexts belong to this controller and are disposed only on the disposing
                // path.
                persons.Dispose();
                positions.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
