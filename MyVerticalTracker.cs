using System;

namespace Fennoro
{
    /// <summary>
    /// MyTracker standing upright (RolePlay's level choice): 0 at the bottom, 100 at the top.
    /// </summary>
    public class MyVerticalTracker : MyTracker
    {
        public MyVerticalTracker()
        {
            this.vertical = true;
        }
    }
}
