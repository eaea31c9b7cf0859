/*
 * Describes one detected object as Json.NET reads it: a class id and a confidence held as strings,
 * and two corners held as float arrays of x then y.
 */
using Newtonsoft.Json;
using System;

namespace laserPTZ.AI
{
    public class Msg
    {
        private String class_id;
        private String confidence;
        private float [] left_top;
        private float[] right_bottom;

        public string Class_id { get => class_id; set => class_id = value; }
        public string Confidence { get => confidence; set => confidence = value; }
        public float[] Left_top { get => left_top; set => left_top = value; }
        public float[] Right_bottom { get => right_bottom; set => right_bottom = value; }

        /// <summary>
        /// Parses a fixed one-object sample into Msg[] and keeps the result local, so nothing is
        /// returned.
        /// </summary>
        public static void convertToObject() {
            String str = "[{class_id: 68,confidence: 0.66,left_top: [1194.00, 398.00],right_bottom: [1458.00, 617.00]}]";
            Msg[] msgs = JsonConvert.DeserializeObject<Msg[]>(str);
            int index = 0;
        }
     }
}
