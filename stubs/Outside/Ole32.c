/* Stand-in for Ole32.dll's CoRegisterMessageFilter (Windows COM), the one Ole32 function the add-in calls
   (BelraBex.MessageFilter): keeps the calling thread's OLE message filter and hands back the one it replaces,
   holding one COM reference on the filter it keeps, as COM does. */
typedef struct Unknown Unknown;
struct Unknown
{
	struct
	{
		long (*QueryInterface)(Unknown *self, const void *iid, void **object);
		unsigned long (*AddRef)(Unknown *self);
		unsigned long (*Release)(Unknown *self);
	} *vtbl;
};

static __thread Unknown *current;

int CoRegisterMessageFilter(Unknown *newFilter, Unknown **oldFilter)
{
	if (newFilter)
		newFilter->vtbl->AddRef(newFilter);
	if (oldFilter)
		*oldFilter = current;
	else if (current)
		current->vtbl->Release(current);
	current = newFilter;
	return 0;
}
