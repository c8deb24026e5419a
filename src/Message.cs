/// <summary>
/// A server message, known by its pair of ids.
/// </summary>
public class Message {
    public readonly int mainId;
    public readonly int subId;

    public Message (int mainId, int subId) {
        this.mainId = mainId;
        this.subId = subId;
    }
}
