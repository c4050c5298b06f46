/*
 * EventArgs subclass that carries one arbitrary object as its payload.
 */
using System;

public class DataEvent : EventArgs {
	public object obj;

	public DataEvent(object o) {
		obj = o;
	}
}
