using System.Runtime.InteropServices;

#pragma warning disable 0436 // MANAGED BY BUILDER: [ adding a new GUID with every build ].
[assembly: Guid("d1a9de44-717b-4d0c-bc4b-9ab87157f98e")]
#pragma warning restore 0436 // END OF MANAGED BY BUILDER: [ adding a new GUID with every build ].
