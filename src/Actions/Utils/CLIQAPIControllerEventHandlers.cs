namespace Actions.Utils
{
    // Delegates of the events CLIQAPIController raises when a watched element leaves, enters, or the watch ends.
    public delegate void RemotePDIsRemovedEventHandler(object sender);
    public delegate void RemotePDIsInsertedEventHandler(object sender, InsertedEventHandler e);
    public delegate void CylinderIsRemovedEventHandler(object sender);
    public delegate void CylinderIsInsertedEventHandler(object sender, InsertedEventHandler e);
    public delegate void KeyInPort2IsRemovedEventHandler(object sender);
    public delegate void KeyInPort2IsInsertedEventHandler(object sender, InsertedEventHandler e);
    public delegate void TokenKeyInPort1IsInsertedEventHandler(object sender, InsertedEventHandler e);
    public delegate void CanceledRemotePDIsRemovedEventHandler(object sender, CanceledEventArgs e);
    public delegate void CanceledRemotePDIsInsertedEventHandler(object sender, CanceledEventArgs e);
    public delegate void CanceledCylinderIsRemovedEventHandler(object sender, CanceledEventArgs e);
    public delegate void CanceledCylinderIsInsertedEventHandler(object sender, CanceledEventArgs e);
    public delegate void CanceledKeyInPort2IsRemovedEventHandler(object sender, CanceledEventArgs e);
    public delegate void CanceledKeyInPort2IsInsertedEventHandler(object sender, CanceledEventArgs e);
    public delegate void CanceledTokenKeyInPort1IsInsertedEventHandler(object sender, CanceledEventArgs e);
}
