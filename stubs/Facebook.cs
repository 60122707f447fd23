// Stand-in for the Facebook SDK: only its namespace, which LeadboltVideoSlot names.
namespace Facebook { }
