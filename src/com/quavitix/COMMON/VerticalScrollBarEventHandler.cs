/*
 * Declares a delegate that takes a sender and EventArgs and returns nothing.
 */
using System;

namespace com.quavitix.COMMON
{
    public delegate void VerticalScrollBarEventHandler(object sender, EventArgs e);
}
