/*
 * Keeps an ArrayList of objects and defines intersection, union and difference over it with &, |
 * and -. Membership uses ArrayList.Contains and Remove, which drop only the first matching entry,
 * so duplicate elements are not merged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Science.Mathematics.Calculus
{
    public class Set
    {
        ArrayList element;
        public Set() 
        {
            element = new ArrayList();
        }
        /// <summary>
        /// Keeps the given list itself, so later changes through either reference show in both.
        /// </summary>
        public Set(ArrayList al) 
        {
            element = al;
        }
        public void Add(object a) 
        {
            element.Add(a);
        }
        public void Remove(object b) 
        {
            element.Remove(b);
        }
        public ArrayList Element 
        {
            get { return element; }
        }
        /// <summary>
        /// Keeps the elements of a that b contains, in a's order, including any duplicates in a.
        /// </summary>
        public static Set operator & (Set a, Set b) 
        {
            Set c = new Set();
            foreach (object i in a.Element) 
            {
                if (b.Element.Contains(i)) 
                {
                    c.Add(i);
                }
            
            }
            return c;
        }
        /// <summary>
        /// Adds all of a and b, then removes each common element once; a = {1,2}, b = {2,3} gives
        /// [1,2,2,3], then [1,2,3].
        /// </summary>
        public static Set operator | (Set a, Set b)
        {
            Set c = new Set();
            object data;
            foreach (object i in a.Element) 
            {
                data = i;
                c.Add(data);
            }
            foreach (object i in b.Element)
            {
                data = i;
                c.Add(data);
            }
            foreach (object i in (a&b).Element)
            {
                data = i;
                c.Remove(data);
            }
            return c;
        }
        /// <summary>
        /// Copies a, then removes one occurrence for each element of b that a contains; a =
        /// {1,2,2}, b = {2} leaves [1,2].
        /// </summary>
        public static Set operator - (Set a, Set b)
        {
            Set c = new Set();
            object data;
            foreach (object i in a.Element)
            {
                data = i;
                c.Add(data);
            }
            foreach (object j in b.Element) 
            {
                data = j;
                if (a.Element.Contains(data)) 
                {
                    c.Remove(data);
                }
            }
            return c;
        }
       
    }
}
