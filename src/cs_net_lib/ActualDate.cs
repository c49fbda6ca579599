/*
 * Returns today's local date, with the time part set to midnight, from DateTime.Now.Date.
 */
using System;

using cs_net_lib;

namespace cs_net_lib
{
    public static class ActualDate
    {
        public static DateTime GetDate()
        {
            return DateTime.Now.Date; 
        }
    }
}
