/*
 * Defines message 902/1 with status, sessionId and memberId fields; sessionId defaults to an empty
 * string.
 */
using UnityEngine;

[Message(902, 1)]
class TestRespone : Message {

    [MessageField(1, 3, 0)]
    public int status;

    [MessageField(2, 2, "")]
    public string sessionId = "";

    [MessageField(3, 1, 0)]
    public int memberId;

    public TestRespone () : base(902, 1) {

    }

}
