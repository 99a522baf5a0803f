-- common/luaunity: required by the UI test harness (UITestMain); nothing of it is called there.
return {}
