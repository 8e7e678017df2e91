/// <summary>
/// A named event that carries one value; the parameterless constructor names the event after the
/// full name of its runtime type.
/// </summary>
public class EventBase
{
    public object eventValue;//事件传的值，若为多个需要拼成一个
    public string eventName;

    public EventBase()
    {
        this.eventName = this.GetType().FullName;
    }

    public EventBase(string eventName, object ev)
    {
        this.eventValue = ev;
        this.eventName = eventName;

    }

}
