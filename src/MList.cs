using System.Collections.Generic;

// A list of garments with a current one, which starts at the first; Next and Previous step round.
public class MList<T> : LinkedList<T> {

	public string name;
	LinkedListNode<T> current;

	public LinkedListNode<T> Next()
	{
		current = (current ?? First).Next ?? First;
		return current;
	}

	public LinkedListNode<T> Previous()
	{
		current = (current ?? First).Previous ?? Last;
		return current;
	}
}
