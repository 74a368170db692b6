/*
 * Event-handler signature taking a sender and plain EventArgs, returning nothing.
 */
using System;

public delegate void AnimationChangeEventHandler(object sender, EventArgs args);
