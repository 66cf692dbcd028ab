/*
 * Fixed-size ring buffer for one writer thread and one reader thread. Head and tail only grow and
 * are taken modulo capacity for indexing, so Count is their difference.
 */
using System.Threading;

// 简单LockFreeQueue(只能一个线程写另一线程读)
// 用的时候千万注意！！！
public class LockFreeQueue<T>
{
	public int head;
	public int tail;
	public T[] items;
	private int capacity;

	public LockFreeQueue() : this(64)
	{
	}

	public LockFreeQueue(int count)
	{
		items = new T[count];
		tail = head = 0;
		capacity = count;
	}

	public int Count
	{
		get
		{
			return tail - head;
		}
	}

	public bool IsEmpty()
	{
		return head == Volatile.Read(ref tail);
	}

	public void Clear()
	{
		head = tail = 0;
	}

	// 可能是已满 可能是已经达到总大小
	private bool IsFull()
	{
		return (tail - Volatile.Read(ref head)) >= capacity;
	}

	// 不能用来限制大小，因为队头可能有固定bundles在里面。。。
	public void Enqueue(T item)
	{
		// When the queue is full, the writer sleeps in 1 ms steps until the reader frees a slot.
		while (IsFull())
		{
			Thread.Sleep(1);
		}

		// With capacity 4 and tail 5, the item goes to slot 1.
		int t = tail % capacity;
		items[t] = item;
		// The item is stored before tail moves on, so a reader that sees the new tail sees the item.
		Volatile.Write(ref tail, tail + 1);
	}

	public T Dequeue()
	{
		if (IsEmpty())
		{
			// An empty queue yields default(T), which cannot be told apart from a stored default
			// value.
			return default(T);
		}

		int t = head % capacity;
		T tmp = items[t];
		Volatile.Write(ref head, head + 1);

		return tmp;
	}
}
