/*
 * Reads one person's recorded positions and, for each one, searches the positions of all other
 * people for one within 100 metres and 5 minutes of it. The first action returns the person's
 * coordinates together with a parallel list of flags in the same order, and the second returns
 * only the coordinates. Distances use a flat approximation, with metres-per-degree factors taken
 * at the mean latitude of the two points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Routing;


namespace Tugas_APL.Controllers
{
    public class TraceController: ApiController
    {
        PositionModel positions = new PositionModel();
        
        [Route("api/Trace/{person_ID:int}"), HttpGet]
        public (List<double[]>, List<int>) Get(int person_id)
        {
            List<double[]> res = new List<double[]>();
            List<int> risky_place = new List<int>();
            // arr_idx holds position IDs in the same order as res, so flag i in risky_place
            // belongs to res[i].
            List<int> arr_idx = new List<int>();

            foreach (var pos in positions.PositionTable)
            {
                if (pos.person_ID == person_id)
                {
                    arr_idx.Add(pos.position_ID);
                    double[] cord = { pos._long, pos.lat };
                    res.Add(cord);           
                }
            }

            for (int i = 0; i < arr_idx.Count; i++)
            {
                // Ends as 1 when no other person's position is close in both space and time, and
                // as 0 as soon as one is found.
                int flag_risky = 0;
                double dist=-1;
                foreach (var pos in positions.PositionTable)
                {
                    flag_risky = 1;
                    if (pos.person_ID == person_id)
                    {
                        // The person's own positions are never compared with each other.
                        continue;
                    }
                    int check = arr_idx[i];
                    // Reloads the checked position by ID for every comparison; it exists because
                    // its ID was read from this same table.
                    var checkPos = positions.PositionTable.Where(x => x.position_ID == check).SingleOrDefault();

                    double lat_r = (pos.lat + checkPos.lat)/2;
                    // Metres per degree of latitude at lat_r; at the equator this gives 111132.954
                    // - 559.822 + 1.175 = 110574.307.
                    double meter_per_lat = 111132.954 - 559.822*Math.Cos(2*lat_r*Math.PI/180)+1.175*Math.Cos(4*lat_r*Math.PI/180);

                    // Metres per degree of longitude shrink with the cosine of the latitude, to
                    // about half of 111133 at 60 degrees.
                    double meter_per_long = 111132.950002827726326648015081882*Math.Cos(lat_r*Math.PI/180);

                    double dlat = Math.Abs(pos.lat - checkPos.lat);
                    double dlong = Math.Abs(pos._long - checkPos._long);

                    // Example: two points 0.0005 degrees of latitude apart near the equator come
                    // out about 55 metres apart and pass the 100-metre test.
                    dist = Math.Sqrt(Math.Pow(dlat * meter_per_lat, 2) + Math.Pow(dlong * meter_per_long, 2));
                    // If either record has no date_time, it can never set the flag to 0, however
                    // close the two points are.
                    if (dist <= 100 && pos.date_time.HasValue && checkPos.date_time.HasValue)
                    {
                        // The gap is taken as an absolute value, so the order of the two records
                        // does not matter; 5*60 is 300 seconds.
                        long sec = (long)Math.Abs((pos.date_time.Value - checkPos.date_time.Value).TotalSeconds);

                        if(sec <= 5*60)
                        {
                            flag_risky = 0;
                            break;
                        }
                    }                   
                }
                risky_place.Add(flag_risky);
            }

            return (res, risky_place);
        }

        [Route("api/trace/{person_ID:int}/personal_path"), HttpGet]
        public List<double[]> Get_personal_path(int person_id)
        {
            List<double[]> cords = new List<double[]>();
            // Pairs are [longitude, latitude] and come in the order the table is enumerated.
            foreach (var pos in positions.PositionTable)
            {
                if (pos.person_ID == person_id)
                {
                    double[] cord = { pos._long, pos.lat };
                    cords.Add(cord);
                }
            }
            return cords;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                positions.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
